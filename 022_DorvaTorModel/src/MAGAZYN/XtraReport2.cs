using System;
using System.IO;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;

namespace DorvaTor.Model.MAGAZYN
{
    /// <summary>
    /// Printout of a warehouse list: a header with the list number, date and program, the visible
    /// columns of the grid view with every row as the grid shows it, and the item count and
    /// quantity total at the end.
    /// </summary>
    public class XtraReport2
    {
        private readonly Document _dokument;
        private string _plikPdf;

        public XtraReport2(TableView widok, string numerListy, DateTime data, string opis, string aplikacja, int liczbaPozycji, decimal sumaIlosci)
        {
            _dokument = new Document();
            _dokument.Info.Title = "Lista magazynowa " + numerListy;
            _dokument.Info.Author = aplikacja;
            _dokument.DefaultPageSetup.Orientation = Orientation.Landscape;
            _dokument.DefaultPageSetup.LeftMargin = Unit.FromCentimeter(1);
            _dokument.DefaultPageSetup.RightMargin = Unit.FromCentimeter(1);
            _dokument.Styles["Normal"].Font.Size = 8;

            var sekcja = _dokument.AddSection();
            sekcja.AddParagraph("Lista magazynowa: " + numerListy).Format.Font.Size = 12;
            sekcja.AddParagraph("Data wydruku: " + data.ToString("yyyy-MM-dd HH:mm"));
            if (!string.IsNullOrWhiteSpace(opis))
                sekcja.AddParagraph(opis);
            sekcja.AddParagraph(string.Empty);

            var kolumny = widok.VisibleColumns;
            var grid = widok.DataControl;
            if (kolumny.Count > 0)
            {
                var tabela = sekcja.AddTable();
                tabela.Borders.Width = 0.5;
                // The printable width of a landscape A4 page less the margins, shared equally.
                var szerokosc = Unit.FromCentimeter(27.7 / kolumny.Count);
                foreach (var kolumna in kolumny)
                    tabela.AddColumn(szerokosc);

                var naglowek = tabela.AddRow();
                naglowek.HeadingFormat = true;
                naglowek.Format.Font.Bold = true;
                for (int k = 0; k < kolumny.Count; k++)
                    naglowek.Cells[k].AddParagraph(kolumny[k].Header?.ToString() ?? kolumny[k].FieldName);

                for (int w = 0; w < grid.VisibleRowCount; w++)
                {
                    var wiersz = tabela.AddRow();
                    for (int k = 0; k < kolumny.Count; k++)
                        wiersz.Cells[k].AddParagraph(grid.GetCellDisplayText(w, kolumny[k]) ?? string.Empty);
                }
            }

            sekcja.AddParagraph(string.Empty);
            sekcja.AddParagraph("Liczba pozycji: " + liczbaPozycji);
            sekcja.AddParagraph(string.Format("Suma ilości: {0:0.00}", sumaIlosci));
            sekcja.AddParagraph(aplikacja).Format.Alignment = ParagraphAlignment.Right;
        }

        /// <summary>
        /// Renders the report to the PDF file, replacing an existing one.
        /// </summary>
        public void ExportToPdf(string nazwaPliku)
        {
            var renderer = new PdfDocumentRenderer(true) { Document = _dokument };
            renderer.RenderDocument();
            renderer.PdfDocument.Save(nazwaPliku);
            _plikPdf = nazwaPliku;
        }

        /// <summary>
        /// Prints the report's PDF (exported first to the prints folder when it was not yet) on the
        /// named printer with the PDF program set in the administrator's settings.
        /// </summary>
        public void Print(string nazwaDrukarki)
        {
            if (_plikPdf == null || !File.Exists(_plikPdf))
                ExportToPdf(Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Wydruki), string.Format("lm_{0:yyyyMMdd_HHmmssfff}.pdf", DateTime.Now)));

            var program = AdminPrefs.Instance.ProgramDoWydruku;
            ModelSTD.WYDRUKI.PDF.Drukuj(_plikPdf, nazwaDrukarki, program.Rodzaj, program.SciezkaDoPlikuExe);
        }
    }
}
