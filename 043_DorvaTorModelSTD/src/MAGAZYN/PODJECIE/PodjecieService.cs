using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DorvaTor.ModelSTD.MAGAZYN.PODJECIE
{
    /// <summary>
    /// Wybiera spośród dokumentów bez stanu te, które można podjąć.
    /// </summary>
    public class PodjecieService
    {
        readonly UstawieniaPodjecia _ustawienia;

        public PodjecieService(UstawieniaPodjecia ustawienia)
        {
            _ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
        }

        /// <summary>
        /// Podjąć można dokument, który ma co najmniej jedną pozycję na liście pozycji (dopasowanie
        /// po ID dokumentu, porównywane jako tekst). Dokumenty są zwracane od najwyższego
        /// priorytetu, gdy tabela dokumentów ma kolumnę PRIORYTET, w pozostałych przypadkach w
        /// kolejności wejściowej.
        /// </summary>
        public List<DataRow> WyznaczDokumentyDoPodjecia(List<DataRow> dokumenty, List<DataRow> pozycje)
        {
            if (dokumenty == null || !dokumenty.Any() || pozycje == null || !pozycje.Any())
            {
                return new List<DataRow>();
            }

            var idDokumentowZPozycjami = new HashSet<string>(pozycje.Select(x => x[KolPozMag.DOK_ID].ToString()));
            var doPodjecia = dokumenty.Where(x => idDokumentowZPozycjami.Contains(x[KolDokMag.ID].ToString())).ToList();

            if (doPodjecia.Any() && doPodjecia[0].Table.Columns.Contains(KolDokMag.PRIORYTET))
            {
                doPodjecia = doPodjecia.OrderByDescending(x => x[KolDokMag.PRIORYTET] != DBNull.Value ? Convert.ToInt32(x[KolDokMag.PRIORYTET]) : 0).ToList();
            }

            return doPodjecia;
        }
    }
}
