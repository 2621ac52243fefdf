// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve:
// the view's export of its rows to an Excel (xlsx) file, written through the Open XML SDK.
using System;
using System.Linq;
using System.Windows;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace DevExpress.Xpf.Grid
{
    public abstract partial class DataViewBase
    {
        public static readonly DependencyProperty PrintSelectedRowsOnlyProperty =
            DependencyProperty.Register(nameof(PrintSelectedRowsOnly), typeof(bool), typeof(DataViewBase), new FrameworkPropertyMetadata(false));

        /// <summary>When set, printing and exporting take only the selected rows.</summary>
        public bool PrintSelectedRowsOnly
        {
            get { return (bool)GetValue(PrintSelectedRowsOnlyProperty); }
            set { SetValue(PrintSelectedRowsOnlyProperty, value); }
        }

        /// <summary>
        /// Writes the rows (only the selected ones when PrintSelectedRowsOnly is set) to an xlsx file: one sheet,
        /// the visible columns' headers in the first row, then one row per grid row. Numbers are written as
        /// numbers, everything else as the text the column shows.
        /// </summary>
        public void ExportToXlsx(string filePath)
        {
            GridControl siatka = DataControl;
            var kolumny = VisibleColumns;
            int[] uchwyty = siatka == null ? new int[0]
                : PrintSelectedRowsOnly ? siatka.GetSelectedRowHandles()
                : Enumerable.Range(0, siatka.VisibleRowCount).ToArray();

            using (SpreadsheetDocument dokument = SpreadsheetDocument.Create(filePath, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart skoroszyt = dokument.AddWorkbookPart();
                skoroszyt.Workbook = new Workbook();
                WorksheetPart arkusz = skoroszyt.AddNewPart<WorksheetPart>();
                SheetData dane = new SheetData();
                arkusz.Worksheet = new Worksheet(dane);

                Row naglowek = new Row();
                foreach (GridColumn kolumna in kolumny)
                    naglowek.Append(KomorkaTekstowa(Convert.ToString(kolumna.Header ?? kolumna.FieldName)));
                dane.Append(naglowek);

                foreach (int uchwyt in uchwyty)
                {
                    Row wiersz = new Row();
                    foreach (GridColumn kolumna in kolumny)
                    {
                        object wartosc = siatka.GetCellValue(uchwyt, kolumna);
                        wiersz.Append(CzyLiczba(wartosc)
                            ? new Cell { DataType = CellValues.Number, CellValue = new CellValue(Convert.ToDouble(wartosc, System.Globalization.CultureInfo.InvariantCulture)) }
                            : KomorkaTekstowa(kolumna.GetDisplayText(wartosc)));
                    }
                    dane.Append(wiersz);
                }

                Sheets arkusze = skoroszyt.Workbook.AppendChild(new Sheets());
                arkusze.Append(new Sheet { Id = skoroszyt.GetIdOfPart(arkusz), SheetId = 1U, Name = "Arkusz1" });
                skoroszyt.Workbook.Save();
            }
        }

        private static Cell KomorkaTekstowa(string tekst)
        {
            return new Cell { DataType = CellValues.InlineString, InlineString = new InlineString(new Text(tekst ?? string.Empty) { Space = SpaceProcessingModeValues.Preserve }) };
        }

        private static bool CzyLiczba(object wartosc)
        {
            return wartosc is byte || wartosc is short || wartosc is int || wartosc is long || wartosc is float
                || wartosc is double || wartosc is decimal || wartosc is ushort || wartosc is uint || wartosc is ulong || wartosc is sbyte;
        }
    }
}
