/*
 * Builds a landscape PDF shipment summary with MigraDocCore, saves it into katalogZapisu and
 * returns the saved path. Generuj fixes one timestamp and the summary number, sets the page layout
 * and styles, and creates the single section with its header and footer. It then appends a two-row
 * summary table, an item table with one row per shipment, and a closing table with totals and
 * signature lines. The document is rendered to PDF only after all content is added.
 * ZdefiniujSekcje must run before anything is added through document.LastSection.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DorvaTor.Model.WYDRUKI
{
    public class ZestawienieService
    {
        /// <summary>
        /// pozycjeDoZalaczenia must not be null. An empty list still produces a document, with an
        /// item table that has only its header row and counts and sums of 0. numer is the short
        /// date in the current culture plus "/" and numerKolejny, so numerKolejny 7 gives a number
        /// ending in "/7".
        /// </summary>
        public static string Generuj(List<IPozycjaZestawienia> pozycjeDoZalaczenia, int numerKolejny, out string numer, string nazwaKlienta,
                                     string numerKlienta, string nazwaProgramu, string katalogZapisu)
        {
            // One captured moment feeds the summary number, the generation date in the table and
            // the file name, so they all agree. The footer takes its own DateTime.Now and may
            // differ by a moment.
            var rightNow = DateTime.Now;
            numer = rightNow.ToShortDateString() + "/" + numerKolejny;
            // Both totals are computed once and reused in the summary table and the closing table.
            decimal sumaPobrań = pozycjeDoZalaczenia.Sum(x => x.GetKwotaPobrania());
            var sumaPaczek = pozycjeDoZalaczenia.Sum(x => x.GetLiczbaPodpaczek());
            // uczymy migradoc pisać do pliki pdf
            Document document = new Document();
            document.Info.Title = "Zestawienie przesyłek ";
            document.Info.Author = "DorvaTor2";
            // The three summary columns are 9 cm each, 27 cm in all. The five item columns total 1
            // + 5 + 8.5 + 5 + 8.5 = 28 cm.
            document.DefaultPageSetup.Orientation = Orientation.Landscape;
            document.DefaultPageSetup.LeftMargin = Unit.FromCentimeter(1);
            document.DefaultPageSetup.RightMargin = Unit.FromCentimeter(1);
            document.DefaultPageSetup.BottomMargin = Unit.FromCentimeter(1.5);
            document.DefaultPageSetup.TopMargin = Unit.FromCentimeter(2);
            // ZdefiniujSekcje adds the section, and every later document.LastSection call relies
            // on it existing.
            ZdefiniujStyle(document);
            ZdefiniujSekcje(document, nazwaKlienta, numerKlienta, nazwaProgramu, numer);
            // dodajemy swobody

            document.LastSection.AddParagraph(string.Empty);
            // Empty paragraphs serve as vertical spacing between the page top and the tables.
            document.LastSection.AddParagraph(string.Empty);
            // dodajemy tabelę zbiorczą
            Table tabelaZbiorcza = new Table();
            // Zero border width keeps the summary table's grid invisible.
            tabelaZbiorcza.Borders.Width = 0;
            tabelaZbiorcza.AddColumn(Unit.FromCentimeter(9));
            tabelaZbiorcza.Columns[0].Format.Alignment = ParagraphAlignment.Left;
            tabelaZbiorcza.AddColumn(Unit.FromCentimeter(9));
            tabelaZbiorcza.Columns[1].Format.Alignment = ParagraphAlignment.Left;
            tabelaZbiorcza.AddColumn(Unit.FromCentimeter(9));
            tabelaZbiorcza.Columns[2].Format.Alignment = ParagraphAlignment.Left;
            // Two rows across three columns: client data on the left, number and date in the
            // middle, counts on the right.
            tabelaZbiorcza.AddRow();
            tabelaZbiorcza.AddRow();
            tabelaZbiorcza.Rows[0].Cells[0].AddParagraph("Nazwa nadawcy: " + nazwaKlienta);
            tabelaZbiorcza.Rows[1].Cells[0].AddParagraph("Numer klienta: " + numerKlienta);
            tabelaZbiorcza.Rows[0].Cells[1].AddParagraph("Numer zestawienia: " + numer);
            tabelaZbiorcza.Rows[1].Cells[1].AddParagraph("Data generowania: " + rightNow.ToString("yyyy-MM-dd HH:mm"));
            // The shipment count is the number of items, while the parcel count sums
            // GetLiczbaPodpaczek. For example, items with 1 and 3 parcels give 2 shipments and 4
            // parcels.
            tabelaZbiorcza.Rows[0].Cells[2].AddParagraph("Ilość przesyłek: " + pozycjeDoZalaczenia.Count);
            tabelaZbiorcza.Rows[1].Cells[2].AddParagraph("Ilość paczek: " + sumaPaczek);

            document.LastSection.Add(tabelaZbiorcza);
            document.LastSection.AddParagraph(string.Empty);
            // dodajemy tabelę pozycji
            document.LastSection.AddParagraph("Lista przesyłek:");
            Table stol = new Table();
            // Inner grid lines are 0.5 wide; the outer edge is thickened later by SetEdge.
            stol.Borders.Width = 0.5;
            stol.AddColumn(Unit.FromCentimeter(1)).Format.Alignment = ParagraphAlignment.Center;
            stol.AddColumn(Unit.FromCentimeter(5)).Format.Alignment = ParagraphAlignment.Center;
            stol.AddColumn(Unit.FromCentimeter(8.5)).Format.Alignment = ParagraphAlignment.Left;
            stol.AddColumn(Unit.FromCentimeter(5)).Format.Alignment = ParagraphAlignment.Left;
            stol.AddColumn(Unit.FromCentimeter(8.5)).Format.Alignment = ParagraphAlignment.Left;

            // The header's second cell holds two stacked lines, matching the list number and
            // source data line in each item row.
            var naglowek = stol.AddRow();
            naglowek.Shading.Color = Colors.PaleGoldenrod;
            naglowek.Cells[0].AddParagraph("Nr");
            var drugaKolumna = naglowek.Cells[1];
            drugaKolumna.AddParagraph("Numer listu");
            drugaKolumna.AddParagraph("Dane źródła");
            naglowek.Cells[2].AddParagraph("Dane odbiorcy");
            naglowek.Cells[3].AddParagraph("Dane przesyłki");
            naglowek.Cells[4].AddParagraph("Opis");

            // One row per item, numbered from 1 in the first column.
            for (int i = 0; i < pozycjeDoZalaczenia.Count; i++)
            {
                var kolumna = stol.AddRow();
                kolumna.Cells[0].AddParagraph((i + 1).ToString());               
                // drugie komórka
                var komorka1 = kolumna.Cells[1];
                komorka1.AddParagraph(pozycjeDoZalaczenia[i].NumerListu);
                komorka1.AddParagraph("ID: " + pozycjeDoZalaczenia[i].IdPms + "; Nr: " + pozycjeDoZalaczenia[i].NumerPms);
                kolumna.Cells[2].AddParagraph(pozycjeDoZalaczenia[i].GetAdresOdbiorcy());
                var komorka3 = kolumna.Cells[3];
                // The "0.00" format always shows two decimals, so 12.5 prints as "12.50". The
                // decimal separator follows the current culture.
                komorka3.AddParagraph(string.Format("Pobranie: {0:0.00}", pozycjeDoZalaczenia[i].GetKwotaPobrania()));
                komorka3.AddParagraph(string.Format("Paczek: {0}", pozycjeDoZalaczenia[i].GetLiczbaPodpaczek()));
                komorka3.AddParagraph(string.Format("Data eksportu: {0:yyyy-MM-dd HH:mm}", pozycjeDoZalaczenia[i].DataEksportu));
                // A null description becomes an empty paragraph.
                kolumna.Cells[4].AddParagraph(pozycjeDoZalaczenia[i].GetOpis() ?? string.Empty);
            }

            // Runs after all rows are added so the 1.5 black box frames the header and every item
            // row.
            stol.SetEdge(0, 0, stol.Columns.Count, stol.Rows.Count, Edge.Box, BorderStyle.Single, 1.5, Colors.Black);
            document.LastSection.Add(stol);
            // dodajemy tabelę zamykającą
            document.LastSection.AddParagraph(string.Empty);
            document.LastSection.AddParagraph(string.Empty);

            // A one-row closing table: totals on the left, the issuer's signature in the middle,
            // and the recipient's signature, date and time on the right, separated by blank
            // paragraphs.
            Table table = new Table();
            table.Borders.Width = 0;
            table.AddColumn(Unit.FromCentimeter(9));
            table.Columns[0].Format.Alignment = ParagraphAlignment.Left;
            table.AddColumn(Unit.FromCentimeter(9));
            table.Columns[1].Format.Alignment = ParagraphAlignment.Left;
            table.AddColumn(Unit.FromCentimeter(9));
            table.Columns[2].Format.Alignment = ParagraphAlignment.Left;
            table.AddRow();
            table.Rows[0].Cells[0].AddParagraph("Ilość przesyłek: " + pozycjeDoZalaczenia.Count);
            table.Rows[0].Cells[0].AddParagraph("Ilość paczek: " + sumaPaczek);
            table.Rows[0].Cells[0].AddParagraph(string.Format("Suma pobrań: {0:0.00}", sumaPobrań));
            table.Rows[0].Cells[1].AddParagraph("Wydał: ...................................");
            table.Rows[0].Cells[2].AddParagraph("Odebrał: ..................................");
            table.Rows[0].Cells[2].AddParagraph(string.Empty);
            table.Rows[0].Cells[2].AddParagraph("Data odbioru: ...........................");
            table.Rows[0].Cells[2].AddParagraph(string.Empty);
            table.Rows[0].Cells[2].AddParagraph("Godzina odbioru: .....................");
            document.LastSection.Add(table);

            // true asks the renderer for Unicode text so Polish characters such as ł and ź are
            // rendered.
            PdfDocumentRenderer renderer = new PdfDocumentRenderer(true)
            {
                Document = document
            };
            renderer.RenderDocument();
            // The target folder is created only after rendering and just before saving.
            if (!Directory.Exists(katalogZapisu))
            {
                Directory.CreateDirectory(katalogZapisu);
            }
            // For numerKolejny 7 at 14:05 the name ends with "_7_14_05.pdf". Two calls with the
            // same number in the same minute produce the same name.
            string nazwaPliku = string.Format("Zestawienie_{0:yyyy_MM_dd}_{1}_{2:HH_mm}.pdf", rightNow, numerKolejny, rightNow);
            string sciezka = Path.Combine(katalogZapisu, nazwaPliku);
            renderer.PdfDocument.Save(sciezka);

            return sciezka;
        }

        /// <summary>
        /// Sets Times New Roman for Normal, customizes Heading1 to Heading3, and adds a right tab
        /// stop at 16 cm to the Header style and a centered one at 8 cm to the Footer style.
        /// </summary>
        static void ZdefiniujStyle(Document document)
        {
            document.Styles["Normal"].Font.Name = "Times New Roman";
            var letter = document.Styles["Heading1"];
            letter.Font.Name = "Tahoma";
            letter.Font.Size = 14;
            letter.Font.Bold = true;
            letter.Font.Color = Colors.Black;
            // Any Heading1 paragraph starts on a new page.
            letter.ParagraphFormat.PageBreakBefore = true;
            letter.ParagraphFormat.SpaceAfter = 6;
            var style = document.Styles["Heading2"];
            style.Font.Size = 12;
            style.Font.Bold = true;
            style.ParagraphFormat.PageBreakBefore = false;
            style.ParagraphFormat.SpaceBefore = 6;
            style.ParagraphFormat.SpaceAfter = 6;
            var heading3Style = document.Styles["Heading3"];
            heading3Style.Font.Size = 10;
            heading3Style.Font.Bold = true;
            heading3Style.Font.Italic = true;
            heading3Style.ParagraphFormat.SpaceBefore = 6;
            heading3Style.ParagraphFormat.SpaceAfter = 3;
            document.Styles["Header"].ParagraphFormat.AddTabStop("16cm", TabAlignment.Right);
            document.Styles["Footer"].ParagraphFormat.AddTabStop("8cm", TabAlignment.Center);
        }

        /// <summary>
        /// Adds the document's single section. With separate odd and even headers and footers,
        /// Primary serves odd pages and EvenPage serves even pages, so both are filled. Each
        /// even-page slot gets a Clone so it owns its own paragraph.
        /// </summary>
        static void ZdefiniujSekcje(Document document, string nazwaKlienta, string numerKlienta, string nazwaProgramu, string numerZestawienia)
        {
            Section normalnaSekcja = document.AddSection();
            normalnaSekcja.PageSetup.OddAndEvenPagesHeaderFooter = true;
            normalnaSekcja.PageSetup.StartingNumber = 1;

            Paragraph paragraph = new Paragraph();
            paragraph.AddFormattedText(string.Format("{0} (nr: {1}|", nazwaKlienta, numerKlienta), "Normal");
            // The tabs push the summary number to the right of the client name on the header line.
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddFormattedText(numerZestawienia);
            normalnaSekcja.Headers.Primary.Add(paragraph);
            normalnaSekcja.Headers.EvenPage.Add(paragraph.Clone());

            Paragraph footerParagraph = new Paragraph();
            footerParagraph.Format.Alignment = ParagraphAlignment.Center;
            // The footer timestamp includes seconds and is taken here, not from Generuj's captured
            // moment.
            footerParagraph.AddFormattedText(string.Format("Wydruk z programu {0} w dniu {1}", nazwaProgramu, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), "Normal");
            footerParagraph.AddTab();
            footerParagraph.AddTab();
            footerParagraph.AddTab();
            footerParagraph.AddTab();
            footerParagraph.AddTab();
            footerParagraph.AddTab();
            footerParagraph.AddTab();
            footerParagraph.AddTab();
            footerParagraph.AddTab();
            footerParagraph.AddTab();
            footerParagraph.AddFormattedText("strona ", "Normal");
            // The page and page-count fields are resolved at render time, so the third of five
            // pages reads "strona 3 z 5".
            footerParagraph.AddPageField();
            footerParagraph.AddFormattedText(" z ", "Normal");
            footerParagraph.AddNumPagesField();
            normalnaSekcja.Footers.Primary.Add(footerParagraph);
            normalnaSekcja.Footers.EvenPage.Add(footerParagraph.Clone());
        }
    }
}
