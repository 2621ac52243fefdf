using DorvaTor.ModelSTD.WYDANIA.ZRODLO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace DorvaTor.ModelSTD.WYDANIA.KONWERTERY
{
    /// <summary>
    /// Turns the position rows a warehouse document source reads (columns named by KolPozWydania)
    /// into positions. A column the table does not have, or a database null, gives an empty text
    /// or zero. The mass per base unit (MASA_PODST) is the unit weight. Locations and zone are
    /// not read here and stay null.
    /// </summary>
    public static class PozycjaKonwerter
    {
        public static List<PozycjaDokumentuZeZrodla> KonwertujTabele(DataTable tabela)
        {
            List<PozycjaDokumentuZeZrodla> wynik = new List<PozycjaDokumentuZeZrodla>();
            if (tabela == null)
            {
                return wynik;
            }
            foreach (DataRow wiersz in tabela.Rows)
            {
                wynik.Add(Konwertuj(wiersz));
            }
            return wynik;
        }

        public static PozycjaDokumentuZeZrodla Konwertuj(DataRow wiersz)
        {
            return new PozycjaDokumentuZeZrodla
            {
                Id = Tekst(wiersz, KolPozWydania.ID_POZYCJI),
                IdDokumentu = Tekst(wiersz, KolPozWydania.ID_DOKUMENTU),
                IdTowaru = Tekst(wiersz, KolPozWydania.ID_TOWARU),
                NazwaTowaru = Tekst(wiersz, KolPozWydania.NAZWA_TOWARU),
                SymbolTowaru = Tekst(wiersz, KolPozWydania.SYMBOL_TOWARU),
                OpisPozycji = Tekst(wiersz, KolPozWydania.OPIS_POZYCJI),
                Ilosc = Liczba(wiersz, KolPozWydania.ILOSC),
                JednostkaMiary = Tekst(wiersz, KolPozWydania.JEDN_MIARY),
                IloscPodstawowa = Liczba(wiersz, KolPozWydania.ILOSC_PODST),
                JednostkaMiaryPodstawowa = Tekst(wiersz, KolPozWydania.JEDN_MIARY_PODST),
                WagaJednostkowa = Liczba(wiersz, KolPozWydania.MASA_PODST)
            };
        }

        internal static string Tekst(DataRow wiersz, string kolumna)
        {
            if (!wiersz.Table.Columns.Contains(kolumna) || wiersz[kolumna] == DBNull.Value)
            {
                return string.Empty;
            }
            return Convert.ToString(wiersz[kolumna], CultureInfo.InvariantCulture);
        }

        internal static decimal Liczba(DataRow wiersz, string kolumna)
        {
            if (!wiersz.Table.Columns.Contains(kolumna) || wiersz[kolumna] == DBNull.Value)
            {
                return 0M;
            }
            return Convert.ToDecimal(wiersz[kolumna], CultureInfo.InvariantCulture);
        }
    }
}
