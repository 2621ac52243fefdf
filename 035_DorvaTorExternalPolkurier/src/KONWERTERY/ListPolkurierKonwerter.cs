/*
 * Converts a domain shipping list into the request object for creating an order, with NaRequest as
 * the only public entry point. NaRequest hands each nested part (extra services, sender and
 * recipient addresses, cash on delivery, pickup, packages) to a private helper. The phone and
 * bank-account helpers throw an exception when their text will not parse as a number, which aborts
 * the whole conversion. No state is shared; every call builds new objects.
 */
using DorvaTor.External.Polkurier.MODEL;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using System;
using System.Collections.Generic;

using System.Linq;

namespace DorvaTor.External.Polkurier.KONWERTERY
{
    public static class ListPolkurierKonwerter
    {
        /// <summary>
        /// Missing shipment type or carrier becomes an empty code. The other nested objects are
        /// passed straight to helpers that read their members, so they must be non-null.
        /// </summary>
        public static CreateOrderData NaRequest(ListPolkurier list)
        {
            return new CreateOrderData()
            {
                shipmenttype = list.TypPrzesylki?.Kod ?? string.Empty,
                courier = list.Przewoznik?.Kod ?? string.Empty,
                courierservice = GetUslugi(list),
                sender = KonwertujAdres(list.Nadawca),
                recipient = KonwertujAdres(list.Odbiorca),
                description = list.Opis,
                insurance = list.Ubezpieczenie,
                COD = KonwertujPobranie(list.Pobranie),
                pickup = KonwertujPickup(list.CzyNadanieWlasne, list.Podjecie),
                packs = KonwertujPaczki(list.Paczki),
            };

        }

       

        /// <summary>
        /// Each true flag adds its service key with value true, and false flags are left out, so a
        /// list with no flags set gives an empty dictionary. Each key is added at most once, so Add
        /// cannot hit a duplicate.
        /// </summary>
        private static Dictionary<string,bool> GetUslugi(ListPolkurier list)
        {
            Dictionary<string, bool> result = new Dictionary<string, bool>();

            if (list.DokumentyZwrotne) result.Add("ROD", true);
            if (list.PodjazdKurieraZEtykieta) result.Add("COURIER_WITH_LABEL", true);
            if (list.DostawaWeekendowa) result.Add("WEEK_COLLECTION", true);

            return result;
        }

        private static PackData[] KonwertujPaczki(List<PaczkaPolkurier> paczki)
        {
            List<PackData> result = new List<PackData>();
            // Builds one PackData per package, keeping input order; an empty list gives an empty
            // array.
            foreach (var paczka in paczki)
            {
                PackData pack = new PackData()
                {
                    amount = paczka.Liczba,
                    height = paczka.Wysokosc,
                    length = paczka.Dlugosc,
                    type = paczka.Typ.ToString(),
                    weight = paczka.Waga,
                    width = paczka.Szerokosc
                };

                result.Add(pack);
            }

            return result.ToArray();
        }

        private static Pickup KonwertujPickup(bool listCzyNadanieWlasne, PodjeciePolkurier podjecie)
        {
            // The date is formatted as a four-digit year, two-digit month and two-digit day, and
            // the own-dispatch flag becomes nocourierorder.
            return new Pickup()
            {
                nocourierorder = listCzyNadanieWlasne,
                pickupdate = podjecie.Data.ToString("yyyy-MM-dd"),
                pickuptimefrom = podjecie.GodzinaOd,
                pickuptimeto = podjecie.GodzinaDo
            };
        }

        private static CodData KonwertujPobranie(PobraniePolkurier pobranie)
        {
            string accountNumber = ModelSTD.UTILS.StringUtilsStd.UsunSpacje(pobranie.NumerKonta);

            // A blank account number becomes "0" so that it passes the numeric check below.
            if (string.IsNullOrWhiteSpace(accountNumber)) accountNumber = "0";

            // The parse only validates the value; codbankaccount receives the text returned by
            // UsunSpacje, not the parsed float. TryParse uses the current culture.
            if (!float.TryParse(accountNumber, out float numerKontaKonwertowanyNaLiczbe)) throw new Exception($"Wprowadzony numer konta: '{pobranie.NumerKonta}' nie może być skonwertowany na liczbę wymaganą przez API Polkurier.");

            return new CodData()
            {
                codamount = pobranie.Kwota,
                codbankaccount = accountNumber,
                codtype = pobranie.GetTypPobrania(pobranie.Typ),
                return_cod = pobranie.TypZwrotu.ToString()
            };
        }


        private static Address KonwertujAdres(AdresPolkurier adres)
        {
            // The phone must fit in an int. For example, the nine digits 123456789 parse, but an
            // eleven-digit number with a country prefix exceeds 2147483647 and throws.
            if(!int.TryParse(adres.Telefon, out int telefonLiczba)) throw new Exception($"Nie udało się skonwertować telefonu '{adres.Telefon}' na postać liczbową wymaganą przez API przewoźnika.");


            return new Address()
            {
                company = adres.NazwaFirmy,
                person = adres.Osoba,
                country = adres.KodKraju,
                postcode = adres.KodPocztowy,
                city = adres.Miasto,
                street = adres.Ulica,
                housenumber = adres.NumerDomu,
                flatnumber = adres.NumerLokalu,
                email = adres.Email,
                phone = telefonLiczba,
                point_id = adres.KodPunktu
            };
        }
    }
}
