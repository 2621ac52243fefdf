/*
 * Writes a computed completion state into each row of a document table. DlaListy makes sure a
 * string STAN column exists and extracts each row's source data. It then picks the items whose
 * document matches on Id, Numer, NazwaBazy and Rodzaj, and stores the state name returned by
 * Wyznacz. Each row scans the whole item list, and pozycje must be non-null whenever the table has
 * rows.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.KONWERTERY;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DorvaTor.ModelSTD.MAGAZYN.STANY
{
    public static class WyznaczStanDokumentu
    {
        public static void DlaListy(DataTable dokumenty, List<PozycjaKompletacji> pozycje)
        {
            if (dokumenty == null || dokumenty.Rows.Count == 0)
            {
                return;
            }

            // Adding the column only when it is absent lets the method run repeatedly on the same
            // table.
            if (dokumenty.Columns.Contains(KolDokMag.STAN) == false)
            {
                dokumenty.Columns.Add(KolDokMag.STAN, typeof(string));
            }

            foreach (DataRow row in dokumenty.Rows)
            {
                var dane = WyciagnijDaneZrodla.ZDokumentu(row);
                var stan = Wyznacz(pozycje.Where(x => x.Dokument.Id == dane.Id && x.Dokument.Numer == dane.Numer && x.Dokument.NazwaBazy == dane.NazwaBazy && x.Dokument.Rodzaj == dane.Rodzaj).ToList());
                row[KolDokMag.STAN] = stan.ToString();
            }
        }

        /// <summary>
        /// Checks run in priority order: no items gives Brak, and any Rozbieznosc wins next. Then
        /// come all Brak, all Wydano and all Skompletowano, then any BrakTowaru; anything else
        /// gives WTrakcie.
        /// </summary>
        static StanKompletacjiDokumentu Wyznacz(List<PozycjaKompletacji> pozycje)
        {
            if (pozycje.Any() == false)
            {
                return StanKompletacjiDokumentu.Brak;
            }

            var iloscPozycji = pozycje.Count;

            if (pozycje.Count(x => x.Stan == StanKompletacjiPozycji.Rozbieznosc) > 0)
            {
                return StanKompletacjiDokumentu.Rozbieznosc;
            }

            //wszystkie "Brak"
            var iloscPozycjiZBrakiem = pozycje.Count(x => x.Stan == StanKompletacjiPozycji.Brak);
            if (iloscPozycji == iloscPozycjiZBrakiem)
            {
                return StanKompletacjiDokumentu.Brak;
            }

            var iloscPozycjiWydanych = pozycje.Count(x => x.Stan == StanKompletacjiPozycji.Wydano);
            if (iloscPozycji == iloscPozycjiWydanych)
            {
                return StanKompletacjiDokumentu.Wydano;
            }

            var iloscPozycjiSkompletowanych = pozycje.Count(x => x.Stan == StanKompletacjiPozycji.Skompletowano);
            if (iloscPozycji == iloscPozycjiSkompletowanych)
            {
                return StanKompletacjiDokumentu.Skompletowano;
            }

            if (pozycje.Count(x => x.Stan == StanKompletacjiPozycji.BrakTowaru) > 0)
            {
                return StanKompletacjiDokumentu.BrakTowaru;
            }

            // Mixed states end here, for example two Skompletowano and one Wydano, whereas two
            // Skompletowano and one BrakTowaru give BrakTowaru above.
            return StanKompletacjiDokumentu.WTrakcie;
        }
    }
}
