/*
 * Maps shipment and account models onto the parcel service's request types, and turns the DataSet
 * responses back into typed objects. The two static builders copy fields one for one, adding
 * conversions to amounts, flags and codes on the way. The response classes read the first table of
 * a DataSet once, in their constructors. Nothing is shared between the classes, and no call order
 * is required.
 */
using DorvaTor.External.Ruch.ApiRuch;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.ModelSTD.LOGER;
using System;
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.External.Ruch.KONWERTERY
{
    /// <summary>
    /// Holds no state; both builders depend only on their arguments, so they can be called in any
    /// order from any caller.
    /// </summary>
    class BusinessPackKonwerter
    {
        /// <summary>
        /// Money goes out as whole hundredths, rounded rather than truncated: Wartosc 19.99 becomes
        /// "1999". A value whose hundredths fall outside the int range makes Convert.ToInt32 throw
        /// OverflowException. PrintAdress carries the numeric value of the enum, not its name.
        /// </summary>
        internal static GenerateBusinessPackRequest CreateBusinessPackRequest(ListPWR przesylka, KontoPWR konto)
        {
            // CashOnDelivery is derived from the amount, so KwotaCOD 0 gives "false" even when
            // TytulPrzelewuCOD is filled. Booleans are lower-cased to "true"/"false". A null
            // Odbiorca, Nadawca or AdresZwrotu leaves every field of that group null instead of
            // throwing. The return flags are "T" or the empty string, never "F".
            return new GenerateBusinessPackRequest
            {
                PartnerID = konto.IDPartnera,
                PartnerKey = konto.KluczPartnera,

                PrintAdress = ((int)przesylka.AdresDoZwrotu).ToString(),
                BoxSize = przesylka.TypPaczki.ToString(),
                PackValue = Convert.ToInt32(przesylka.Wartosc * 100).ToString(),
                CashOnDelivery = (przesylka.KwotaCOD > 0).ToString().ToLower(),
                AmountCashOnDelivery = Convert.ToInt32(przesylka.KwotaCOD * 100d).ToString(),
                TransferDescription = przesylka.TytulPrzelewuCOD,
                Insurance = przesylka.CzyUbezpieczenie.ToString().ToLower(),
                DestinationCode = przesylka.KodPOPeR,
                AlternativeDestinationCode = przesylka.KodPOPeRAlt,
                // odbiorca
                PhoneNumber = przesylka.Odbiorca?.Telefon,
                EMail = przesylka.Odbiorca?.Email,
                FirstName = przesylka.Odbiorca?.Imie,
                LastName = przesylka.Odbiorca?.Nazwisko,
                CompanyName = przesylka.Odbiorca?.NazwaFirmy,
                StreetName = przesylka.Odbiorca?.Ulica,
                BuildingNumber = przesylka.Odbiorca?.NumerDomu,
                FlatNumber = przesylka.Odbiorca?.NumerLokalu,
                City = przesylka.Odbiorca?.Miasto,
                PostCode = przesylka.Odbiorca?.KodPocztowy,
                // nadawca 
                SenderEMail = przesylka.Nadawca?.Email,
                SenderFirstName = przesylka.Nadawca?.Imie,
                SenderLastName = przesylka.Nadawca?.Nazwisko,
                SenderCompanyName = przesylka.Nadawca?.NazwaFirmy,
                SenderStreetName = przesylka.Nadawca?.Ulica,
                SenderBuildingNumber = przesylka.Nadawca?.NumerDomu,
                SenderFlatNumber = przesylka.Nadawca?.NumerLokalu,
                SenderCity = przesylka.Nadawca?.Miasto,
                SenderPostCode = przesylka.Nadawca?.KodPocztowy,
                SenderPhoneNumber = przesylka.Nadawca?.Telefon,

                SenderOrders = przesylka.NumerZewnetrzny,

                // zwrot
                ReturnPack = przesylka.CzyPaczkaZwrotna ? "T" : String.Empty,
                ReturnAvailable = przesylka.CzyMoznaNadacZwrot ? "T" : String.Empty,
                ReturnQuantity = przesylka.IloscPaczekWZwrocie.ToString(),
                ReturnDestinationCode = przesylka.KodPOPeRZwrot,
                // zwrot - reservation address
                ReturnEMail = przesylka.AdresZwrotu?.Email,
                ReturnFirstName = przesylka.AdresZwrotu?.Imie,
                ReturnLastName = przesylka.AdresZwrotu?.Nazwisko,
                ReturnCompanyName = przesylka.AdresZwrotu?.NazwaFirmy,
                ReturnStreetName = przesylka.AdresZwrotu?.Ulica,
                ReturnBuildingNumber = przesylka.AdresZwrotu?.NumerDomu,
                ReturnFlatNumber = przesylka.AdresZwrotu?.NumerLokalu,
                ReturnCity = przesylka.AdresZwrotu?.Miasto,
                ReturnPostCode = przesylka.AdresZwrotu?.KodPocztowy,
                ReturnPhoneNumber = przesylka.AdresZwrotu?.Telefon,

            };
        }
        /// <summary>
        /// Fills the same fields as CreateBusinessPackRequest, so a change to the shared mapping
        /// has to be made in both builders. DaneAllegro is read without a null check and must be
        /// set, or a NullReferenceException is thrown. PrintType is always "1", and the four other
        /// Allegro identifiers are sent empty.
        /// </summary>
        internal static GenerateLabelBusinessPackAllegroRequest CreateBusinessPackRequestAllegro(ListPWRAllegro przesylka, KontoPWR konto)
        {
            return new GenerateLabelBusinessPackAllegroRequest
            {
                PartnerID = konto.IDPartnera,
                PartnerKey = konto.KluczPartnera,
                PrintAdress = ((int)przesylka.AdresDoZwrotu).ToString(),
                BoxSize = przesylka.TypPaczki.ToString(),
                PackValue = Convert.ToInt32(przesylka.Wartosc * 100).ToString(),
                CashOnDelivery = (przesylka.KwotaCOD > 0).ToString().ToLower(),
                AmountCashOnDelivery = Convert.ToInt32(przesylka.KwotaCOD * 100d).ToString(),
                TransferDescription = przesylka.TytulPrzelewuCOD,
                Insurance = przesylka.CzyUbezpieczenie.ToString().ToLower(),
                DestinationCode = przesylka.KodPOPeR,
                AlternativeDestinationCode = przesylka.KodPOPeRAlt,
                // odbiorca
                PhoneNumber = przesylka.Odbiorca?.Telefon,
                EMail = przesylka.Odbiorca?.Email,
                FirstName = przesylka.Odbiorca?.Imie,
                LastName = przesylka.Odbiorca?.Nazwisko,
                CompanyName = przesylka.Odbiorca?.NazwaFirmy,
                StreetName = przesylka.Odbiorca?.Ulica,
                BuildingNumber = przesylka.Odbiorca?.NumerDomu,
                FlatNumber = przesylka.Odbiorca?.NumerLokalu,
                City = przesylka.Odbiorca?.Miasto,
                PostCode = przesylka.Odbiorca?.KodPocztowy,
                // nadawca 
                SenderEMail = przesylka.Nadawca?.Email,
                SenderFirstName = przesylka.Nadawca?.Imie,
                SenderLastName = przesylka.Nadawca?.Nazwisko,
                SenderCompanyName = przesylka.Nadawca?.NazwaFirmy,
                SenderStreetName = przesylka.Nadawca?.Ulica,
                SenderBuildingNumber = przesylka.Nadawca?.NumerDomu,
                SenderFlatNumber = przesylka.Nadawca?.NumerLokalu,
                SenderCity = przesylka.Nadawca?.Miasto,
                SenderPostCode = przesylka.Nadawca?.KodPocztowy,
                SenderPhoneNumber = przesylka.Nadawca?.Telefon,
                SenderOrders = przesylka.NumerZewnetrzny,

                // zwrot
                ReturnPack = przesylka.CzyPaczkaZwrotna ? "T" : String.Empty,
                ReturnAvailable = przesylka.CzyMoznaNadacZwrot ? "T" : String.Empty,
                ReturnQuantity = przesylka.IloscPaczekWZwrocie.ToString(),
                ReturnDestinationCode = przesylka.KodPOPeRZwrot,
                // zwrot - reservation address
                ReturnEMail = przesylka.AdresZwrotu?.Email,
                ReturnFirstName = przesylka.AdresZwrotu?.Imie,
                ReturnLastName = przesylka.AdresZwrotu?.Nazwisko,
                ReturnCompanyName = przesylka.AdresZwrotu?.NazwaFirmy,
                ReturnStreetName = przesylka.AdresZwrotu?.Ulica,
                ReturnBuildingNumber = przesylka.AdresZwrotu?.NumerDomu,
                ReturnFlatNumber = przesylka.AdresZwrotu?.NumerLokalu,
                ReturnCity = przesylka.AdresZwrotu?.Miasto,
                ReturnPostCode = przesylka.AdresZwrotu?.KodPocztowy,
                ReturnPhoneNumber = przesylka.AdresZwrotu?.Telefon,

                PrintType = "1",
                AllegroId = "",
                AllegroOrderId = "",
                AllegroCustomerLogin = "",
                AllegroTransactionId = "",


                AllegroSellerId = przesylka.DaneAllegro.IdUzytkownikaAllegro,
                AllegroDeliveryType = przesylka.DaneAllegro.IdSposobuDostawyAllegro,
                AllegroPaymentType = przesylka.DaneAllegro.TypPlatnosciAllegro,
                AllegroDealId = przesylka.DaneAllegro.IdTransakcjiAllegro,
            };


        }
    }

    /// <summary>
    /// Typed view of the single-row result returned when a pack is generated; its values are fixed
    /// once the constructor has run.
    /// </summary>
    public class GenerateBusinessPackResponseWlasne
    {
        /// <summary>
        /// Every property keeps its default (null, 0 or false) unless its column is present. A
        /// missing column is skipped rather than treated as an error, so callers should test Err
        /// and PackCode_RUCH for null.
        /// </summary>
        public GenerateBusinessPackResponseWlasne(DataSet ds)
        {

            // Anything other than exactly one table with exactly one row, including an empty
            // result, leaves the object entirely at its defaults.
            if (ds.Tables.Count == 1 && ds.Tables[0].Rows.Count == 1)
            {
                DataRow row = ds.Tables[0].Rows[0];
                DataColumnCollection columns = ds.Tables[0].Columns;

                // A column holding DBNull gives the empty string here, not null.
                if (columns.Contains("Err")) Err = row["Err"].ToString();

                if (columns.Contains("ErrDes")) ErrDes = row["ErrDes"].ToString();

                if (columns.Contains("PackCode_RUCH")) PackCode_RUCH = row["PackCode_RUCH"].ToString();

                if (columns.Contains("DestinationCode")) DestinationCode = row["DestinationCode"].ToString();

                // DBNull gives 0. Text that is not an integer, such as "12.50", makes int.Parse
                // throw FormatException out of the constructor.
                if (columns.Contains("PackPrice"))
                    PackPrice = row["PackPrice"] != DBNull.Value ? int.Parse(row["PackPrice"].ToString()) : 0;

                // Only the exact lowercase text "true" counts as paid; "True" or "1" gives false.
                if (columns.Contains("PackPaid")) PackPaid = (row["PackPaid"].ToString() == "true");

            }
        }

        public String Err { get; }
        public String ErrDes { get; }
        public String PackCode_RUCH { get; }
        public String DestinationCode { get; }
        public String DestinationId { get; }
        public int PackPrice { get; }
        public bool PackPaid { get; }
    }

    /// <summary>
    /// Turns every row of the first table into a GenerateProtocolResponseWiersz, keeping the row
    /// order.
    /// </summary>
    public class GenerateProtocolParsed
    {
        public GenerateProtocolParsed(DataSet ds)
        {
            // The list is created before the guard, so callers get an empty list and never null
            // when the DataSet holds no rows.
            Wiersze = new List<GenerateProtocolResponseWiersz>();

            // Only the first table is read; any further tables are ignored.
            if (ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count >= 1)
                foreach (DataRow item in ds.Tables[0].Rows)
                {
                    GenerateProtocolResponseWiersz wiersz = new GenerateProtocolResponseWiersz();

                    // Unlike the single-row parser, these columns are required. A row missing any
                    // of them makes the indexer throw ArgumentException, and that aborts the whole
                    // parse. DBNull values become empty strings.
                    wiersz.Err = item["Err"].ToString();
                    wiersz.ErrDes = item["ErrDes"].ToString();
                    wiersz.ProtocolCode = item["ProtocolCode"].ToString();
                    wiersz.PackCodeRUCH = item["PackCodeRUCH"].ToString();
                    wiersz.status = item["status"].ToString();
                    wiersz.status_opis = item["status_opis"].ToString();

                    // When DATA_MOD is DBNull, or cannot be parsed, the property keeps
                    // DateTime.MinValue, which callers must treat as "no date".
                    if (item["DATA_MOD"] != DBNull.Value)
                    {
                        // TryParse uses the current culture, so the same text can parse on one
                        // machine and fail on another.
                        if (DateTime.TryParse(item["DATA_MOD"].ToString(), out DateTime d))
                        {
                            wiersz.DATA_MOD = d;
                        }
                        else
                        {
                            // An unreadable date is logged and the row is still kept, so one bad
                            // date does not lose the rest of its data.
                            Loger.Instance.ZalogujWaznaInformacje("PWR: Nie udało się konwertować daty: " + item["DATA_MOD"].ToString());
                        }
                    }

                    // Rows are added even when Err reports a failure; callers filter them by Err
                    // themselves.
                    Wiersze.Add(wiersz);
                }
        }

        public List<GenerateProtocolResponseWiersz> Wiersze { get; set; }
    }

    /// <summary>
    /// One row of the protocol result, filled field by field by GenerateProtocolParsed.
    /// </summary>
    public class GenerateProtocolResponseWiersz
    {
        public string Err { get; set; }
        public string ErrDes { get; set; }
        public string ProtocolCode { get; set; }
        /// <summary>
        /// Stays DateTime.MinValue when the source date was missing or unparsable.
        /// </summary>
        public DateTime DATA_MOD { get; set; }
        public string PackCodeRUCH { get; set; }
        public string status { get; set; }
        public string status_opis { get; set; }
    }
}
