using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DorvaTor.ModelSTD.MAGAZYN.KONWERTERY
{
    /// <summary>
    /// Odczytuje dane źródła (id, numer, baza, rodzaj) z wierszy tabeli dokumentów modułu magazynu.
    /// </summary>
    public static class WyciagnijDaneZrodla
    {
        /// <summary>
        /// Wiersz musi mieć kolumny ID, NUMER, NAZWA_BAZY i ZRODLO. Pusta wartość ZRODLO daje
        /// Zrodlo.Nieznane.
        /// </summary>
        public static DaneZrodla ZDokumentu(DataRow dokument)
        {
            return new DaneZrodla
            {
                Id = dokument[KolDokMag.ID].ToString(),
                Numer = dokument[KolDokMag.NUMER].ToString(),
                NazwaBazy = dokument[KolDokMag.NAZWA_BAZY].ToString(),
                Rodzaj = dokument[KolDokMag.ZRODLO] != DBNull.Value ? (Zrodlo)Convert.ToInt32(dokument[KolDokMag.ZRODLO]) : Zrodlo.Nieznane
            };
        }

        /// <summary>
        /// Jeden wpis na wiersz, w kolejności wierszy; null lub pusta tabela daje pustą listę.
        /// </summary>
        public static List<DaneZrodla> ZDokumentow(DataTable dokumenty)
        {
            if (dokumenty == null)
            {
                return new List<DaneZrodla>();
            }
            return ZDokumentow(dokumenty.Rows.Cast<DataRow>().ToList());
        }

        public static List<DaneZrodla> ZDokumentow(List<DataRow> dokumenty)
        {
            if (dokumenty == null)
            {
                return new List<DaneZrodla>();
            }
            return dokumenty.Select(ZDokumentu).ToList();
        }

        /// <summary>
        /// Dane źródła zapisane w wierszu tabeli pozycji (kolumny DOK_ID, DOK_NUMER, DOK_NAZWA_BAZY i
        /// DOK_ZRODLO). Pusta wartość DOK_ZRODLO daje Zrodlo.Nieznane.
        /// </summary>
        public static DaneZrodla ZPozycji(DataRow pozycja)
        {
            return new DaneZrodla
            {
                Id = pozycja[KolPozMag.DOK_ID].ToString(),
                Numer = pozycja[KolPozMag.DOK_NUMER].ToString(),
                NazwaBazy = pozycja[KolPozMag.DOK_NAZWA_BAZY].ToString(),
                Rodzaj = pozycja[KolPozMag.DOK_ZRODLO] != DBNull.Value ? (Zrodlo)Convert.ToInt32(pozycja[KolPozMag.DOK_ZRODLO]) : Zrodlo.Nieznane
            };
        }

        /// <summary>
        /// Jeden wpis na dokument źródłowy pozycji (ten sam rodzaj, baza i id), w kolejności
        /// pierwszego wystąpienia; null daje pustą listę.
        /// </summary>
        public static List<DaneZrodla> ZPozycji(List<PozycjaKompletacji> pozycje)
        {
            if (pozycje == null)
            {
                return new List<DaneZrodla>();
            }
            return pozycje.Where(p => p.Dokument != null)
                .GroupBy(p => new { p.Dokument.Rodzaj, p.Dokument.NazwaBazy, p.Dokument.Id })
                .Select(g => g.First().Dokument)
                .ToList();
        }
    }
}
