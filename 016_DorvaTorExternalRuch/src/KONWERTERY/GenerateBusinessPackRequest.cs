/*
 * Turns a ListPWR shipment and a KontoPWR account into a flat request object whose members are all
 * strings, converting numbers, flags and enum-like values into text. The constructor first copies
 * credentials from the account. It then writes the package value and cash-on-delivery amounts in
 * hundredths. Last come the recipient, sender and return addresses, each read through a
 * null-conditional access, so a missing address leaves its fields null. The derived Allegro
 * request reuses this constructor and adds its own fields afterwards.
 */
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using System;

namespace DorvaTor.External.Ruch.KONWERTERY
{
    [Serializable]
    public class GenerateBusinessPackRequest
    {
        /// <summary>
        /// Leaves every member null; only the other constructor fills the request from a shipment.
        /// </summary>
        public GenerateBusinessPackRequest()
        {

        }
        /// <summary>
        /// Konstruktor do prostych paczek
        /// </summary>
        /// <param name="przesylka"></param>
        /// <param name="konto"></param>
        public GenerateBusinessPackRequest(ListPWR przesylka, KontoPWR konto)
        {
            // Neither konto nor przesylka is checked, so a null konto throws
            // NullReferenceException here and a null przesylka throws on the next line.
            PartnerID = konto.IDPartnera;
            PartnerKey = konto.KluczPartnera;

            // AdresDoZwrotu is cast to int and sent as that number's text; for example, a value of
            // 2 becomes "2".
            PrintAddress = ((int)przesylka.AdresDoZwrotu).ToString();
            // Only GABARYT_MINI maps to "MINI"; every other TypPaczki value sends an empty string.
            BoxSize = przesylka.TypPaczki == ENUMS.TypPaczkiPWR.GABARYT_MINI ? "MINI" : string.Empty;
            // Amounts go out as whole hundredths. Convert.ToInt32 rounds to the nearest integer
            // instead of truncating, so 19.99 (1998.9999… after multiplying) becomes "1999". A
            // scaled value beyond Int32 range throws OverflowException.
            PackValue = Convert.ToInt32(przesylka.Wartosc * 100d).ToString();

            // bool.ToString gives "True"/"False", lowered here to "true"/"false". The flag is
            // "true" only for a strictly positive KwotaCOD, while the next line still sends the
            // amount, e.g. "0" when there is no cash on delivery.
            CashOnDelivery = (przesylka.KwotaCOD > 0).ToString().ToLower();
            AmountCashOnDelivery = Convert.ToInt32(przesylka.KwotaCOD * 100d).ToString();
            TransferDescription = przesylka.TytulPrzelewuCOD;
            Insurance = przesylka.CzyUbezpieczenie.ToString().ToLower();
            DestinationCode = przesylka.KodPOPeR;
            AlternativeDestinationCode = przesylka.KodPOPeRAlt;
            // A null Odbiorca leaves all recipient fields null instead of throwing; the sender and
            // return blocks below behave the same way for Nadawca and AdresZwrotu.
            PhoneNumber = przesylka.Odbiorca?.Telefon;
            EMail = przesylka.Odbiorca?.Email;
            FirstName = przesylka.Odbiorca?.Imie;
            LastName = przesylka.Odbiorca?.Nazwisko;
            CompanyName = przesylka.Odbiorca?.NazwaFirmy;
            StreetName = przesylka.Odbiorca?.Ulica;
            BuildingNumber = przesylka.Odbiorca?.NumerDomu;
            FlatNumber = przesylka.Odbiorca?.NumerLokalu;
            City = przesylka.Odbiorca?.Miasto;
            PostCode = przesylka.Odbiorca?.KodPocztowy;

            SenderEMail = przesylka.Nadawca?.Email;
            SenderFirstName = przesylka.Nadawca?.Imie;
            SenderLastName = przesylka.Nadawca?.Nazwisko;
            SenderCompanyName = przesylka.Nadawca?.NazwaFirmy;
            SenderStreetName = przesylka.Nadawca?.Ulica;
            SenderBuildingNumber = przesylka.Nadawca?.NumerDomu;
            SenderFlatNumber = przesylka.Nadawca?.NumerLokalu;
            SenderCity = przesylka.Nadawca?.Miasto;
            SenderPostCode = przesylka.Nadawca?.KodPocztowy;
            SenderPhoneNumber = przesylka.Nadawca?.Telefon;

            SenderOrders = przesylka.NumerZewnetrzny;

            // Return flags use "T" for true and an empty string, not "false", for false.
            ReturnPack = przesylka.CzyPaczkaZwrotna ? "T" : string.Empty;
            ReturnAvailable = przesylka.CzyMoznaNadacZwrot ? "T" : string.Empty;
            // IloscPaczekWZwrocie is sent as text whether or not either return flag is set.
            ReturnQuantity = przesylka.IloscPaczekWZwrocie.ToString();
            ReturnDestinationCode = przesylka.KodPOPeRZwrot;
            ReturnEMail = przesylka.AdresZwrotu?.Email;
            ReturnFirstName = przesylka.AdresZwrotu?.Imie;
            ReturnLastName = przesylka.AdresZwrotu?.Nazwisko;
            ReturnCompanyName = przesylka.AdresZwrotu?.NazwaFirmy;
            ReturnStreetName = przesylka.AdresZwrotu?.Ulica;
            ReturnBuildingNumber = przesylka.AdresZwrotu?.NumerDomu;
            ReturnFlatNumber = przesylka.AdresZwrotu?.NumerLokalu;
            ReturnCity = przesylka.AdresZwrotu?.Miasto;
            ReturnPostCode = przesylka.AdresZwrotu?.KodPocztowy;
            ReturnPhoneNumber = przesylka.AdresZwrotu?.Telefon;
        }

        /// <summary>
        /// PartnerID - kod nadawany przez operatora POP
        /// </summary>
        public String PartnerID;

        /// <summary>
        /// PartnerKey - klucz nadawany przez operatora POP
        /// </summary>
        public String PartnerKey { get; set; }

        /// <summary>
        /// Opis wykorzystywan go przy przelewie płatności COD
        /// </summary>
        public string TransferDescription { get; set; }

        /// <summary>
        /// Kod adresu gdzie powinien trafić zwrot
        /// </summary>
        public string PrintAddress { get; set; }

        /// <summary>
        /// Wielkość paczki MINI/inna_wartosc
        /// </summary>
        public string BoxSize { get; set; }

        /// <summary>
        /// Wartość paczki
        /// </summary>
        public string PackValue { get; set; }

        /// <summary>
        /// Czy przesyłka jest pobraniowa
        /// </summary>
        public string CashOnDelivery { get; set; }

        /// <summary>
        /// Kwota która ma zostać pobrana przy pobraniu
        /// </summary>
        public string AmountCashOnDelivery { get; set; }

        /// <summary>
        /// Dane czy przesyłka jest ubezpieczona
        /// </summary>
        public string Insurance { get; set; }

        /// <summary>
        /// Kod POP miejsca do którego ma być doręczona paczka
        /// </summary>
        public string DestinationCode { get; set; }

        /// <summary>
        /// Alternatywny kod POP miejsca do którego ma być doręczona paczka
        /// </summary>
        public string AlternativeDestinationCode { get; set; }

        /// <summary>
        /// Dane adresowe odbiorcy
        /// </summary>
        public string PhoneNumber { get; set; }
        public string EMail { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }

        public string CompanyName { get; set; }
        public string StreetName { get; set; }
        public string BuildingNumber { get; set; }
        public string FlatNumber { get; set; }
        public string City { get; set; }
        public string PostCode { get; set; }

        /// <summary>
        /// Dane adresowe nadawcy
        /// </summary>
        public string SenderEMail { get; set; }
        public string SenderFirstName { get; set; }
        public string SenderLastName { get; set; }
        public string SenderCompanyName { get; set; }
        public string SenderStreetName { get; set; }
        public string SenderBuildingNumber { get; set; }
        public string SenderFlatNumber { get; set; }
        public string SenderCity { get; set; }
        public string SenderPostCode { get; set; }
        public string SenderPhoneNumber { get; set; }

        /// <summary>
        /// Numer zamówienia od nadawcy
        /// </summary>
        public string SenderOrders { get; set; }

        /// <summary>
        /// Dane zwrotu
        /// </summary>
        public string ReturnAvailable { get; set; }
        public string ReturnQuantity { get; set; }
        public string ReturnDestinationCode { get; set; }
        public string ReturnEMail { get; set; }
        public string ReturnFirstName { get; set; }
        public string ReturnLastName { get; set; }
        public string ReturnCompanyName { get; set; }
        public string ReturnStreetName { get; set; }
        public string ReturnBuildingNumber { get; set; }
        public string ReturnFlatNumber { get; set; }
        public string ReturnCity { get; set; }
        public string ReturnPostCode { get; set; }
        public string ReturnPhoneNumber { get; set; }

        /// <summary>
        /// ReturnPack is filled from CzyPaczkaZwrotna, while ReturnAvailable is filled from
        /// CzyMoznaNadacZwrot; both use the "T"/empty form.
        /// </summary>
        public string ReturnPack { get; set; }
    }
}
