/*
 * Copies courier details from a Packeta SOAP CourierInfoItem into a
 * DaneZewnetrznegoKurieraPacketa, combining the courier numbers, tracking numbers and tracking
 * URLs through Laczenie.ZlaczStringi with Environment.NewLine as the separator.
 */
using System;
using System.Linq;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.External.Packeta.ApiSoap;

namespace DorvaTor.External.Packeta.KONWERTERY
{
    public class DaneZewnetrznegoKurieraKonwerter
    {
        public static DaneZewnetrznegoKurieraPacketa Konwertuj(CourierInfoItem daneKuriera)
        {
            if (daneKuriera == null)
                throw new ArgumentNullException("daneKuriera");

            var wynik = new DaneZewnetrznegoKurieraPacketa();
            // A null or empty list leaves IdListuKuriera at its default.
            if (daneKuriera.courierNumbers != null && daneKuriera.courierNumbers.Any()) wynik.IdListuKuriera = Laczenie.ZlaczStringi(daneKuriera.courierNumbers, Environment.NewLine);
            if (daneKuriera.courierTrackingNumbers != null && daneKuriera.courierTrackingNumbers.Any())
            {
                wynik.NumerTrackingu = Laczenie.ZlaczStringi(daneKuriera.courierTrackingNumbers, Environment.NewLine);
                // NumerListu gets the same combined tracking string, so both stay unset when there
                // are no tracking numbers.
                wynik.NumerListu = wynik.NumerTrackingu;
            }

            if (daneKuriera.courierTrackingUrls != null && daneKuriera.courierTrackingUrls.Any())
            {
                // Only the url of each tracking entry is kept.
                var urls = daneKuriera.courierTrackingUrls.Select(x => x.url).ToList();
                wynik.UrlTrackingu = urls.ZlaczStringi(Environment.NewLine);
            }

            return wynik;
        }
    }
}
