using DorvaTor.ModelSTD.WYDANIA.ZRODLO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace DorvaTor.ModelSTD.WYDANIA.KONWERTERY
{
    /// <summary>
    /// Turns the document rows a warehouse document source reads (columns named by KolDokWydania)
    /// into documents. A column the table does not have, or a database null, gives an empty text,
    /// zero or no date; the recipient and the extra fields stay as a new document has them.
    /// </summary>
    public static class DokumentZeZrodlaKonwerter
    {
        public static List<DokumentZeZrodla> KonwertujTabele(DataTable tabela)
        {
            List<DokumentZeZrodla> wynik = new List<DokumentZeZrodla>();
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

        public static DokumentZeZrodla Konwertuj(DataRow wiersz)
        {
            return new DokumentZeZrodla
            {
                Id = PozycjaKonwerter.Tekst(wiersz, KolDokWydania.ID_DOKUMENTU),
                Numer = PozycjaKonwerter.Tekst(wiersz, KolDokWydania.NUMER_DOKUMENTU),
                IdMagazynu = (int)PozycjaKonwerter.Liczba(wiersz, KolDokWydania.ID_MAGAZYNU),
                SymbolMagazynu = PozycjaKonwerter.Tekst(wiersz, KolDokWydania.SYMBOL_MAGAZYNU),
                Priorytet = (int)PozycjaKonwerter.Liczba(wiersz, KolDokWydania.PRIORYTET),
                Kategoria = PozycjaKonwerter.Tekst(wiersz, KolDokWydania.KATEGORIA),
                SposobDostawy = PozycjaKonwerter.Tekst(wiersz, KolDokWydania.SPOSOB_DOSTAWY),
                DataWystawienia = Data(wiersz, KolDokWydania.DATA_WYSTAWIENIA) ?? DateTime.MinValue,
                DataRealizacji = Data(wiersz, KolDokWydania.DATA_REALIZACJI),
                Kontrahent = PozycjaKonwerter.Tekst(wiersz, KolDokWydania.KONTRAHENT),
                Referencja = PozycjaKonwerter.Tekst(wiersz, KolDokWydania.REFERENCJA)
            };
        }

        static DateTime? Data(DataRow wiersz, string kolumna)
        {
            if (!wiersz.Table.Columns.Contains(kolumna) || wiersz[kolumna] == DBNull.Value)
            {
                return null;
            }
            return Convert.ToDateTime(wiersz[kolumna], CultureInfo.InvariantCulture);
        }
    }
}
