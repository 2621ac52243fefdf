/*
 * Turns rows of the warehouse positions table into PozycjaKompletacji objects, one per row and in
 * row order. The table and list overloads both end in the single-row overload, which reads every
 * column through Wartosc, so a missing column and a DBNull value are treated alike. GetIdTowarow
 * uses the same reading to collect product ids from a DataSet.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DorvaTor.ModelSTD.MAGAZYN.KONWERTERY
{
    /// <summary>
    /// Tworzy pozycje kompletacji z wierszy tabeli pozycji modułu magazynu. Kolumny, których
    /// tabela nie ma, oraz wartości puste dają wartości domyślne.
    /// </summary>
    public static class WyciagnijDanePozycji
    {
        /// <summary>
        /// A null table gives an empty list, the same as a table with no rows.
        /// </summary>
        public static List<PozycjaKompletacji> Wyciagnij(DataTable pozycje)
        {
            if (pozycje == null)
            {
                return new List<PozycjaKompletacji>();
            }
            return Wyciagnij(pozycje.Rows.Cast<DataRow>().ToList());
        }

        /// <summary>
        /// Each row is converted independently; a row whose value cannot be converted throws and no
        /// list is returned.
        /// </summary>
        public static List<PozycjaKompletacji> Wyciagnij(List<DataRow> pozycje)
        {
            if (pozycje == null)
            {
                return new List<PozycjaKompletacji>();
            }
            return pozycje.Select(Wyciagnij).ToList();
        }

        /// <summary>
        /// Dokument pozycji pochodzi z kolumn DOK_. STAN może być nazwą stanu albo jego liczbą;
        /// brak stanu daje Brak.
        /// </summary>
        public static PozycjaKompletacji Wyciagnij(DataRow wiersz)
        {
            var pozycja = new PozycjaKompletacji();
            // A missing or empty column becomes 0; a value of another type is passed to Convert,
            // so a non-numeric text throws FormatException.
            pozycja.Id = Convert.ToInt64(Wartosc(wiersz, KolPozMag.ID) ?? 0L);
            pozycja.IdPozycji = Convert.ToInt64(Wartosc(wiersz, KolPozMag.ID_POZYCJI) ?? 0L);
            pozycja.Dokument = new DaneZrodla
            {
                Id = Tekst(wiersz, KolPozMag.DOK_ID),
                Numer = Tekst(wiersz, KolPozMag.DOK_NUMER),
                NazwaBazy = Tekst(wiersz, KolPozMag.DOK_NAZWA_BAZY),
                Rodzaj = (Zrodlo)Convert.ToInt32(Wartosc(wiersz, KolPozMag.DOK_ZRODLO) ?? 0)
            };
            // IdDokumentu holds the same text as Dokument.Id, empty when DOK_ID is missing.
            pozycja.IdDokumentu = pozycja.Dokument.Id;
            pozycja.IdTowaru = Convert.ToInt64(Wartosc(wiersz, KolPozMag.ID_TOWARU) ?? 0L);
            pozycja.NazwaTowaru = Tekst(wiersz, KolPozMag.NAZWA);
            pozycja.Ilosc = Convert.ToDecimal(Wartosc(wiersz, KolPozMag.ILOSC) ?? 0M);
            pozycja.JednostkaMiary = Tekst(wiersz, KolPozMag.JM);
            pozycja.IloscPodstawowa = Convert.ToDecimal(Wartosc(wiersz, KolPozMag.ILOSC_PODST) ?? 0M);
            pozycja.JednostkaMiaryPodstawowa = Tekst(wiersz, KolPozMag.JM_PODS);
            pozycja.Symbol = Tekst(wiersz, KolPozMag.SYMBOL);
            pozycja.Ean = Tekst(wiersz, KolPozMag.EAN);
            // Stan returns Brak for a missing or blank value.
            pozycja.Stan = Stan(Wartosc(wiersz, KolPozMag.STAN));
            pozycja.Uwagi = Tekst(wiersz, KolPozMag.UWAGI_STAN);
            // The assigned user is always a new DaneUzytkownika, never null: with no operator
            // columns its ID is 0 and Login is empty.
            pozycja.IdPrzypisanegoUzytkownika = Convert.ToInt32(Wartosc(wiersz, KolPozMag.ID_OPERATORA) ?? 0);
            pozycja.PrzypisanyUzytkownik = new DaneUzytkownika();
            pozycja.PrzypisanyUzytkownik.ID = pozycja.IdPrzypisanegoUzytkownika;
            pozycja.PrzypisanyUzytkownik.Login = Tekst(wiersz, KolPozMag.OPERATOR);
            pozycja.IloscBrakujaca = Convert.ToDecimal(Wartosc(wiersz, KolPozMag.ILOSC_BRAKUJACA) ?? 0M);
            return pozycja;
        }

        /// <summary>
        /// Identyfikatory towarów z tabeli pozycji (kolumna ID_TOWARU), bez pustych, zerowych i
        /// powtórzeń; pusta lista, gdy tabeli lub kolumny nie ma.
        /// </summary>
        public static List<long> GetIdTowarow(DataSet dane)
        {
            // DataSet.Tables by name returns null for an unknown table, so a null DataSet and a
            // DataSet without the positions table both end here.
            var pozycje = dane?.Tables[TabMag.POZYCJE];
            if (pozycje == null || !pozycje.Columns.Contains(KolPozMag.ID_TOWARU))
            {
                return new List<long>();
            }
            // Example: ID_TOWARU values 5, DBNull, 5, 0 and 7 map to 5, 0, 5, 0, 7; dropping ids
            // of 0 or less and duplicates leaves 5 and 7.
            return pozycje.Rows.Cast<DataRow>()
                .Select(x => Convert.ToInt64(Wartosc(x, KolPozMag.ID_TOWARU) ?? 0L))
                .Where(x => x > 0).Distinct().ToList();
        }

        static object Wartosc(DataRow wiersz, string kolumna)
        {
            // Requires a non-null row. A null return tells callers to use their default, so a
            // missing column and DBNull need no separate handling.
            if (!wiersz.Table.Columns.Contains(kolumna) || wiersz[kolumna] == DBNull.Value)
            {
                return null;
            }
            return wiersz[kolumna];
        }

        static string Tekst(DataRow wiersz, string kolumna)
        {
            // Values are turned into text with ToString under the current culture, so numbers and
            // dates in text columns follow the system settings.
            return Wartosc(wiersz, kolumna)?.ToString() ?? string.Empty;
        }

        static StanKompletacjiPozycji Stan(object wartosc)
        {
            if (wartosc == null || string.IsNullOrWhiteSpace(wartosc.ToString()))
            {
                return StanKompletacjiPozycji.Brak;
            }
            // Enum.Parse accepts a member name, matched with case, or a number such as "2", which
            // is cast even when no member has that value; any other text throws ArgumentException.
            return (StanKompletacjiPozycji)Enum.Parse(typeof(StanKompletacjiPozycji), wartosc.ToString());
        }
    }
}
