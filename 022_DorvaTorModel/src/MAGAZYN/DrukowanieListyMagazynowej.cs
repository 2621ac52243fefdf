/*
 * Prints a warehouse list. The first Drukuj overload builds a DevExpress grid from a DataTable,
 * formats its numeric columns, restores a saved layout if one exists and sums the quantity column.
 * It then passes all of this to the second overload. That overload builds an XtraReport2 from the
 * grid view, always exports it to a timestamped PDF in the application's main directory, and then
 * either prints it or opens it. The print settings passed to the constructor decide which, and how
 * many copies.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Grid;

using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA;

using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace DorvaTor.Model.MAGAZYN
{
    public class DrukowanieListyMagazynowej
    {
        private UstawieniaWydrukuListyMagazynowejBase _ustWydruku;
        private readonly NazwyPlikowZLayoutem _nazwyPlikowZLayoutem;

        public DrukowanieListyMagazynowej(UstawieniaWydrukuListyMagazynowejBase ustWydruku, NazwyPlikowZLayoutem nazwyPlikowZLayoutem)
        {
            _ustWydruku = ustWydruku;
            _nazwyPlikowZLayoutem = nazwyPlikowZLayoutem;
        }

        #region Drukowanie

        public void Drukuj(string numerListyMagazynowej, DataTable pozycjeDoZapisania)
        {
            // tworze listę pozycji do zapisania
            var grid = new GridControl
                        {
                            AutoGenerateColumns = AutoGenerateColumnsMode.RemoveOld
                        };

            var view = new TableView();

            grid.View = view;

            grid.ItemsSource = pozycjeDoZapisania;

            // Decimal, float and double columns get a numeric mask that is also used for display,
            // so 3.5 shows as 3.50.
            foreach (var col in grid.Columns)
            {
                if (col.FieldType == typeof(decimal) ||
                    col.FieldType == typeof(float) ||
                    col.FieldType == typeof(double))
                {
                    col.EditSettings = new TextEditSettings {MaskType = MaskType.Numeric, Mask = "n2", MaskUseAsDisplayFormat = true};
                }
            }

            var nazwaPlikuLayout = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny), _nazwyPlikowZLayoutem.Towary);

            if (File.Exists(nazwaPlikuLayout))
            {
                grid.RestoreLayoutFromXml(nazwaPlikuLayout);
            }

            // Each row's quantity goes through Convert.ToDecimal, so a DBNull cell throws
            // InvalidCastException; an empty table gives a sum of 0.
            var sumaIlosci = pozycjeDoZapisania.AsEnumerable().Sum(x => Convert.ToDecimal(x[KolPozMag.ILOSC]));

            Drukuj(numerListyMagazynowej, pozycjeDoZapisania.Rows.Count, sumaIlosci, grid);
        }

        public void Drukuj(string numerListyMagazynowej, int liczbaPozycji, decimal sumaIlosci, GridControl grid)
        {
            
            if (Loger.Instance.CzyInformacja) Loger.Instance.ZalogujInformacje(string.Format("Wydruk grida z pozycjami: {0}", liczbaPozycji));

            // The benchmark starts before the report is built, so the logged time covers building,
            // export and printing.
            var b = new Benchmark();

            var doc = new XtraReport2(grid.View, numerListyMagazynowej, DateTime.Now, string.Empty, AdminPrefs.Instance.LicencjaDorvaTor.Aplikacja + AdminPrefs.Instance.LicencjaDorvaTor.Wersja, liczbaPozycji, sumaIlosci);

            // Slashes in the list number become underscores so the number can sit in a file name;
            // "A/1" gives lm_A_1_ followed by a yyyyMMdd_HHmmss timestamp and .pdf.
            var fileName = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny),
                                                                    string.Format("lm_{0}_{1:yyyyMMdd_HHmmss}.pdf", numerListyMagazynowej.Replace("/", "_"), DateTime.Now));

            doc.ExportToPdf(fileName);

            // The PDF is written in both branches; printing runs LiczbaKopii times, so zero or a
            // negative count prints nothing.
            if (_ustWydruku.CzyWyslacNaDrukarke)
            {
                for (int i = 0; i < _ustWydruku.LiczbaKopii; i++)
                {
                    doc.Print(_ustWydruku.NazwaDrukarki);
                }
            }
            else
            {
                // otwierm program z pliku.
                Process.Start(fileName);
            }


            if (Loger.Instance.CzyWydajnoscMetody) Loger.Instance.ZalogujWydajnoscMetody(b.Stop(), liczbaPozycji);
        }

        #endregion Drukowanie
    }
}
