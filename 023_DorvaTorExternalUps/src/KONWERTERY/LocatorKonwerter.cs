/*
 * Turns search criteria and account credentials into an anonymous object graph for JSON
 * serialization, and maps each returned point back to a PlacowkaUps. Optional criteria go into
 * dictionaries, so a blank value leaves its key out entirely instead of sending an empty member.
 * Reading a point tolerates a missing address block and an AddressLine that is a single string, a
 * list, or absent.
 */
using DorvaTor.External.Ups.Locator;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Ups.KONWERTERY
{
    /// <summary>
    /// Builds the Locator service's JSON request (a search for UPS Access Points, request option
    /// 64) and turns the points found into PlacowkaUps.
    /// </summary>
    public static class LocatorKonwerter
    {
        /// <summary>
        /// Only the criteria that are filled in are sent; the point id, when given, narrows the
        /// search to that point. Only active points (status 01) are asked for.
        /// </summary>
        public static object GetRequest(string idPunktu, string kodKraju, string kodPocztowy, string adres, string miasto, KontoUps konto)
        {
            // Dictionary keys become JSON member names as written, so these must match the
            // service's member names exactly.
            var adresSzukania = new Dictionary<string, object>();
            DodajJesliPodano(adresSzukania, "AddressLine", adres);
            DodajJesliPodano(adresSzukania, "PoliticalDivision2", miasto);
            DodajJesliPodano(adresSzukania, "PostcodePrimaryLow", kodPocztowy);
            DodajJesliPodano(adresSzukania, "CountryCode", kodKraju);

            // The status key is always present, so this dictionary is never empty even when no
            // point id is given.
            var szukaniePunktu = new Dictionary<string, object> { { "AccessPointStatus", "01" } };
            DodajJesliPodano(szukaniePunktu, "PublicAccessPointID", idPunktu);

            // Credentials are read from konto with no checks, so a null konto throws
            // NullReferenceException here.
            return new
            {
                UPSSecurity = new
                {
                    UsernameToken = new { Username = konto.Login, Password = konto.Haslo },
                    ServiceAccessToken = new { AccessLicenseNumber = konto.KluczApi }
                },
                LocatorRequest = new
                {
                    Request = new { RequestAction = "Locator", RequestOption = "64" },
                    OriginAddress = new { AddressKeyFormat = adresSzukania },
                    Translate = new { Locale = "pl_PL" },
                    UnitOfMeasurement = new { Code = "KM" },
                    LocationSearchCriteria = new { AccessPointSearch = szukaniePunktu }
                }
            };
        }

        /// <summary>
        /// The first three address lines become Adres1..Adres3.
        /// </summary>
        public static PlacowkaUps GetPlacowka(DropLocation punkt)
        {
            // A point with no address block still yields a PlacowkaUps, with every address field
            // null.
            var adres = punkt.AddressKeyFormat ?? new DropLocationAddress();
            var linie = GetLinie(adres.AddressLine);
            // ElementAtOrDefault gives null past the list's end, so a single line leaves Adres2
            // and Adres3 null, and any lines after the third are dropped.
            return new PlacowkaUps
            {
                Id = punkt.AccessPointInformation?.PublicAccessPointID,
                Nazwa = adres.ConsigneeName,
                Adres1 = linie.ElementAtOrDefault(0),
                Adres2 = linie.ElementAtOrDefault(1),
                Adres3 = linie.ElementAtOrDefault(2),
                Miasto = adres.PoliticalDivision2,
                KodPocztowy = adres.PostcodePrimaryLow,
                KodKraju = adres.CountryCode
            };
        }

        /// <summary>
        /// Returns a list for every input: null or an unknown type gives an empty list.
        /// </summary>
        private static List<string> GetLinie(object linie)
        {
            // The string test must come before IEnumerable, because a string is itself an
            // IEnumerable of char and would otherwise be split into single characters.
            if (linie is string jednaLinia)
                return new List<string> { jednaLinia };
            // Null items stay as null entries, so the lines after them keep their positions.
            if (linie is IEnumerable wieleLinii)
                return wieleLinii.Cast<object>().Select(x => x?.ToString()).ToList();
            return new List<string>();
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each name can be added only once per
        /// dictionary.
        /// </summary>
        private static void DodajJesliPodano(Dictionary<string, object> pola, string nazwa, string wartosc)
        {
            if (!string.IsNullOrWhiteSpace(wartosc))
                pola.Add(nazwa, wartosc);
        }
    }
}
