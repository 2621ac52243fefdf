/*
 * Turns query entries into a DataTable of table definitions. GetStrukturaTabeliDefinicji creates
 * the empty table with name, type, template and row template columns, and DodajDefinicje appends
 * one row per ZapytanieZMagazynu. Only metadata is copied; the SQL text is not stored.
 */
using System.Data;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;

namespace DorvaTor.ModelSTD.MAGAZYN.ZAPYTANIA
{
    public class ZapytaniaMagazynuService
    {
        /// <summary>
        /// Tworzy pustą tabelę definicji z kolumnami KolMagDod
        /// </summary>
        public static System.Data.DataTable GetStrukturaTabeliDefinicji()
        {
            return new DataTable(TabMag.DEFINICJE_TABEL)
            {
                Columns = {
                    {KolMagDod.NAZWA,typeof(string)}
                    ,{KolMagDod.TYP_TABELI,typeof(int)}
                    ,{KolMagDod.SZABLON,typeof(string)}
                    ,{KolMagDod.SZABLON_WIERSZA,typeof(string)}
                    }
            };
        }

        /// <summary>
        /// dtDefinicje needs the four KolMagDod columns, as created by GetStrukturaTabeliDefinicji;
        /// the DataRow indexer throws ArgumentException for a column it cannot find.
        /// </summary>
        public static void DodajDefinicje(System.Data.DataTable dtDefinicje, ZapytanieZMagazynu zapytanie)
        {
            DataRow nowyDefinicjaRow = dtDefinicje.NewRow();
            nowyDefinicjaRow[KolMagDod.NAZWA] = zapytanie.NazwaTabeli;
            // The enum is cast to int to match the column declared as typeof(int).
            nowyDefinicjaRow[KolMagDod.TYP_TABELI] = (int)zapytanie.TypTabeli;
            nowyDefinicjaRow[KolMagDod.SZABLON] = zapytanie.NazwaSzablonu;
            nowyDefinicjaRow[KolMagDod.SZABLON_WIERSZA] = zapytanie.NazwaSzablonuWiersza;
            dtDefinicje.Rows.Add(nowyDefinicjaRow);
        }
    }
}
