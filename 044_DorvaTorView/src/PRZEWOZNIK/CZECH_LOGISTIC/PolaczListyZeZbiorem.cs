using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC
{
    /// <summary>
    /// Joins the parcels of a batch read from the courier with the parcels saved in local history.
    /// A parcel and a history entry belong together when the parcel's tracking number equals the
    /// waybill number saved in history.
    /// </summary>
    public static class PolaczListyZeZbiorem
    {
        /// <summary>
        /// Returns one row per courier parcel, with its history entry when one matches, followed by
        /// the history entries that no parcel matched. Matched history entries are taken out of
        /// listyZHistorii; a null list counts as empty.
        /// </summary>
        public static List<ListZeZbioruCzechLogistic> Polacz(ref List<WyswietlanyListCzechLogistic> listyZHistorii, ref List<ListCzechLogisitcInfo> listyZbioru)
        {
            if (listyZHistorii == null)
                listyZHistorii = new List<WyswietlanyListCzechLogistic>();
            if (listyZbioru == null)
                listyZbioru = new List<ListCzechLogisitcInfo>();

            var wynik = new List<ListZeZbioruCzechLogistic>();
            foreach (var paczka in listyZbioru)
            {
                WyswietlanyListCzechLogistic zHistorii = null;
                if (!string.IsNullOrWhiteSpace(paczka.NumerTrackingu))
                {
                    zHistorii = listyZHistorii.FirstOrDefault(x => string.Equals(x.NumerListu, paczka.NumerTrackingu, StringComparison.Ordinal));
                    if (zHistorii != null)
                        listyZHistorii.Remove(zHistorii);
                }
                wynik.Add(new ListZeZbioruCzechLogistic { Zbior = paczka, Historia = zHistorii });
            }

            wynik.AddRange(listyZHistorii.Select(x => new ListZeZbioruCzechLogistic { Historia = x }));
            return wynik;
        }
    }
}
