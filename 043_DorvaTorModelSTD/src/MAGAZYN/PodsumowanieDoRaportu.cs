/*
 * Builds summary tables for a report inside a DataSet that already holds the warehouse document
 * and item tables. WygenerujPodsumowanie first writes a one-row document summary. It then calls
 * Pozycje four times, once for each pair of source item table and target summary table. Every
 * summary table is created fresh and replaces any table of the same name from an earlier run, so
 * the method can be called again on the same DataSet. Each source table it reads must already be
 * in the DataSet, because Tables[name] gives null for an unknown name.
 */
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Data;
using System.Linq;

namespace DorvaTor.ModelSTD.MAGAZYN
{
    // ======================================================================
    public class PodsumowanieDoRaportu
    {
        // ----------------------------------------------------------------------
        public static void WygenerujPodsumowanie(DataSet dataSet, UZYTKOWNICY.DaneUzytkownika daneUzytkownika, ListaMagazynowa listaMagazynowa)
        {
            // Dokumentu reads TabMag.DOKUMENTY and TabMag.POZYCJE, so both must be loaded before
            // this call. Each Pozycje call reads only its own source table.
            Dokumentu(dataSet,daneUzytkownika,listaMagazynowa);
            Pozycje(dataSet, daneUzytkownika, listaMagazynowa, TabMag.POZYCJE, TabMag.POZYCJE_PODS);
            Pozycje(dataSet, daneUzytkownika, listaMagazynowa, TabMag.POZYCJE_POLACZONE, TabMag.POZYCJE_POLACZONE_PODS);
            Pozycje(dataSet, daneUzytkownika, listaMagazynowa, TabMag.POZYCJE_ZDEKOMPLETOWANE, TabMag.POZYCJE_ZDEKOMPLETOWANE_PODS);
            Pozycje(dataSet, daneUzytkownika, listaMagazynowa, TabMag.POZYCJE_ZDEKOMPLETOWANE_POLACZONE, TabMag.POZYCJE_ZDEKOMPLETOWANE_POLACZONE_PODS);
        }
        // ----------------------------------------------------------------------
        /// <summary>
        /// Liczba dokumentów, liczba pozycji, ilość
        /// Waga, liczba towarów
        /// Operator
        /// Nr listy, data
        /// </summary>
        private static void Dokumentu(DataSet dataSet, UZYTKOWNICY.DaneUzytkownika daneUzytkownika, ListaMagazynowa listaMagazynowa)
        {
            var tab = new DataTable();
            tab.TableName = TabMag.DOKUMENTY_PODS;
            // The old table is removed first because DataTableCollection.Add throws on a duplicate
            // table name. This lets a second run replace the earlier summary.
            if(dataSet.Tables.Contains(tab.TableName))
            {
                dataSet.Tables.Remove(tab.TableName);
            }
            tab.Columns.Add(KolPodsMag.LICZBA_DOK,typeof(string));
            tab.Columns.Add(KolPodsMag.LICZBA_POZ, typeof(string));
            tab.Columns.Add(KolPodsMag.ILOSC, typeof(string));
            tab.Columns.Add(KolPodsMag.WAGA_SUMA, typeof(string));
            tab.Columns.Add(KolPodsMag.LICZBA_TOWAROW, typeof(string));
            tab.Columns.Add(KolPodsMag.OPER_LOGIN, typeof(string));
            tab.Columns.Add(KolPodsMag.OPER_IMIE, typeof(string));
            tab.Columns.Add(KolPodsMag.OPER_NAZWISKO, typeof(string));
            tab.Columns.Add(KolPodsMag.LISTA_MAG_NR, typeof(string));
            tab.Columns.Add(KolPodsMag.LISTA_MAG_NR_PELNY, typeof(string));
            tab.Columns.Add(KolPodsMag.DATA_TERAZ, typeof(string));

            var wiersz = tab.NewRow();
            // These are plain row counts, so an empty DOKUMENTY or POZYCJE table gives 0 rather
            // than an error.
            wiersz[KolPodsMag.LICZBA_DOK] = dataSet.Tables[TabMag.DOKUMENTY].Rows.Count;
            wiersz[KolPodsMag.LICZBA_POZ] = dataSet.Tables[TabMag.POZYCJE].Rows.Count;
            // Sums the ILOSC column as decimal, and an empty table sums to 0. A DBNull quantity
            // makes Convert.ToDecimal throw.
            wiersz[KolPodsMag.ILOSC] = dataSet.Tables[TabMag.POZYCJE].JakoEnumerable().Sum(x => Convert.ToDecimal(x[KolPozMag.ILOSC]));
            decimal waga = 0;

            // Weight is read from each item row under the summary column name
            // KolPodsMag.WAGA_SUMA, so POZYCJE must carry a column of that name. Rows with DBNull
            // weight are skipped, so weights 2.5, DBNull and 1 give 3.5.
            foreach (DataRow row in dataSet.Tables[TabMag.POZYCJE].Rows)
            {
                if(row[KolPodsMag.WAGA_SUMA] != DBNull.Value)
                {
                    var waga_tmp = Convert.ToDecimal(row[KolPodsMag.WAGA_SUMA]);
                    waga = waga + waga_tmp;
                }
            }
            wiersz[KolPodsMag.WAGA_SUMA] = waga;
            // Counts distinct goods after converting each ID_TOWARU to decimal, so item rows with
            // ids 5, 5 and 7 give 2.
            wiersz[KolPodsMag.LICZBA_TOWAROW] = dataSet.Tables[TabMag.POZYCJE].JakoEnumerable().Select(x => Convert.ToDecimal(x[KolPozMag.ID_TOWARU])).Distinct().Count();
            // A null user fills all three operator fields with "---". A null warehouse list gives
            // 0 for its number and "---" for the full number.
            wiersz[KolPodsMag.OPER_LOGIN] = daneUzytkownika?.Login ?? "---";
            wiersz[KolPodsMag.OPER_IMIE] = daneUzytkownika?.Imie ?? "---";
            wiersz[KolPodsMag.OPER_NAZWISKO] = daneUzytkownika?.Nazwisko ?? "---";
            wiersz[KolPodsMag.LISTA_MAG_NR] = listaMagazynowa?.Numer ?? 0L;
            wiersz[KolPodsMag.LISTA_MAG_NR_PELNY] = listaMagazynowa?.NumerPelny ?? "---";
            // Generation time, formatted with the current culture's default DateTime format.
            wiersz[KolPodsMag.DATA_TERAZ] = DateTime.Now.ToString();
            tab.Rows.Add(wiersz);
            dataSet.Tables.Add(tab);
        }
        // ----------------------------------------------------------------------
        private static void Pozycje(DataSet dataSet, UZYTKOWNICY.DaneUzytkownika daneUzytkownika, ListaMagazynowa listaMagazynowa, string tabelaZrodlowa, string tabelaDocelowa)
        {
            // Runs the same steps as Dokumentu on one item table: row count, quantity sum, weight
            // sum and distinct goods count. They go into one row of tabelaDocelowa, which has no
            // document count, operator or list fields.
            var tab = new DataTable();
            tab.TableName = tabelaDocelowa;
            if (dataSet.Tables.Contains(tab.TableName))
            {
                dataSet.Tables.Remove(tab.TableName);
            }
            tab.Columns.Add(KolPodsMag.LICZBA_POZ, typeof(string));
            tab.Columns.Add(KolPodsMag.ILOSC, typeof(string));
            tab.Columns.Add(KolPodsMag.WAGA_SUMA, typeof(string));
            tab.Columns.Add(KolPodsMag.LICZBA_TOWAROW, typeof(string));

            var wiersz = tab.NewRow();
            wiersz[KolPodsMag.LICZBA_POZ] = dataSet.Tables[tabelaZrodlowa].Rows.Count;
            wiersz[KolPodsMag.ILOSC] = dataSet.Tables[tabelaZrodlowa].JakoEnumerable().Sum(x => Convert.ToDecimal(x[KolPozMag.ILOSC]));
            decimal waga = 0;

            // As in Dokumentu, the source table needs a column named KolPodsMag.WAGA_SUMA, and
            // DBNull weights add nothing.
            foreach (DataRow row in dataSet.Tables[tabelaZrodlowa].Rows)
            {
                if (row[KolPodsMag.WAGA_SUMA] != DBNull.Value)
                {
                    var waga_tmp = Convert.ToDecimal(row[KolPodsMag.WAGA_SUMA]);
                    waga = waga + waga_tmp;
                }
            }

            wiersz[KolPodsMag.WAGA_SUMA] = waga;
            wiersz[KolPodsMag.LICZBA_TOWAROW] = dataSet.Tables[tabelaZrodlowa].JakoEnumerable().Select(x => Convert.ToDecimal(x[KolPozMag.ID_TOWARU])).Distinct().Count();

            tab.Rows.Add(wiersz);
            dataSet.Tables.Add(tab);
        }        
    }
}
