using DorvaTor.External.UpsRest.LOCATOR.Model;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.UpsRest.LOCATOR
{
    /// <summary>
    /// Builds the Locator search for UPS Access Points and turns the points found into PlacowkaUps.
    /// </summary>
    public static class LocatorRestKonwerter
    {
        /// <summary>
        /// Blank criteria are left null, so they are not sent; the point id, when given, narrows
        /// the search to that point. Only active points (status 01) are asked for.
        /// </summary>
        public static LocatorRequest GetRequest(string idPunktu, string kodKraju, string kodPocztowy, string adres, string miasto, string opcjaWyszukiwania)
        {
            return new LocatorRequest
            {
                Request = new LocatorRequestRequest { RequestAction = "Locator", RequestOption = opcjaWyszukiwania },
                OriginAddress = new LocatorRequestOriginAddress
                {
                    AddressKeyFormat = new OriginAddressAddressKeyFormat
                    {
                        AddressLine = Podana(adres),
                        PoliticalDivision2 = Podana(miasto),
                        PostcodePrimaryLow = Podana(kodPocztowy),
                        CountryCode = Podana(kodKraju)
                    }
                },
                Translate = new LocatorRequestTranslate { Locale = "pl_PL" },
                UnitOfMeasurement = new LocatorRequestUnitOfMeasurement { Code = "KM" },
                LocationSearchCriteria = new LocatorRequestLocationSearchCriteria
                {
                    AccessPointSearch = new LocationSearchCriteriaAccessPointSearch { PublicAccessPointID = Podana(idPunktu), AccessPointStatus = "01" }
                }
            };
        }

        /// <summary>
        /// The first three address lines become Adres1..Adres3.
        /// </summary>
        public static PlacowkaUps GetPlacowka(SearchResultsDropLocation punkt)
        {
            var adres = punkt.AddressKeyFormat ?? new DropLocationAddressKeyFormat();
            var linie = adres.AddressLine ?? new List<string>();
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

        private static string Podana(string wartosc)
        {
            return string.IsNullOrWhiteSpace(wartosc) ? null : wartosc;
        }
    }
}
