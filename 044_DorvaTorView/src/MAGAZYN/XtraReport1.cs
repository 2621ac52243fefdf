/*
 * Builds a printable warehouse summary for one order at runtime. After InitializeComponent creates
 * the bands, the constructor fills them in a fixed order. The report header gets a barcode of the
 * order number, a timestamp, a title and a rule. The detail band gets the product grid, exported
 * to HTML and embedded as rich text. The report footer gets a signature line, and the bottom
 * margin gets a page rule, the program version with the date, and page info.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Printing;
using DevExpress.XtraReports.UI;

namespace DorvaTor.View.MAGAZYN
{
    /// <summary>
    /// Summary description for XtraReport1.
    /// </summary>
    public partial class XtraReport1 : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// grid must actually be a TableView, because GetProdukty casts it to one. Any other
        /// DataViewBase throws InvalidCastException.
        /// </summary>
        public XtraReport1(DataViewBase grid, string numerZamowienia)
        {
            InitializeComponent();
            GetHeader(numerZamowienia);
            GetProdukty(grid);
            GetFooter();
            GetPageFooter();
        }

        public void GetProdukty(DataViewBase gridZProduktami)
        {
            // The grid is printed through PrintableControlLink into an in-memory HTML stream, so
            // the report shows the grid's printed look rather than rebinding its data.
            DevExpress.Xpf.Printing.PrintableControlLink printableControlLink1 = new PrintableControlLink((TableView)gridZProduktami);
            System.IO.Stream imageStream = new System.IO.MemoryStream();
            printableControlLink1.ExportToHtml(imageStream);

            imageStream.Flush();
            // Writing leaves the stream position at its end. Without the rewind, ReadToEnd would
            // return an empty string and the detail band would stay blank.
            imageStream.Position = 0;

            string data = new System.IO.StreamReader(imageStream).ReadToEnd();

            // The HTML fills one rich-text control, 700 wide and placed 20 below the top of the
            // Detail band.
            XRRichText Details1 = new XRRichText();
            Details1.Width = 700;
            Details1.LocationFloat = new DevExpress.Utils.PointFloat(0, 20);
            Details1.Html = data;
            Detail.Controls.Add(Details1);
        }

        public void GetHeader(string numerZamowienia)
        {
            // Header items are stacked by fixed Y offsets: the barcode from 0 to 50, the timestamp
            // at 60, the title at 120 and the rule at 140. Moving one item may need the others
            // shifted.
            XRBarCode barCode = new XRBarCode();
            barCode.Text = numerZamowienia;
            barCode.Alignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            barCode.Width = 650;
            barCode.Height = 50;
            barCode.LocationFloat = new DevExpress.Utils.PointFloat(0, 0);

            XRLabel inData = new XRLabel();
            // The explicit pattern gives year.month.day with 24-hour time, whatever the current
            // culture.
            inData.Text = "Przygotowano: " + DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");
            inData.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            inData.Width = 400;
            inData.LocationFloat = new DevExpress.Utils.PointFloat(0, 60);

            XRLabel labelMagazynier = new XRLabel();
            // The order number appears twice: encoded in the barcode and in plain text in this
            // title.
            labelMagazynier.Text = "ZESTAWIENIE " + numerZamowienia;
            labelMagazynier.Width = 650;
            labelMagazynier.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            labelMagazynier.Font = new Font("Tahoma", 15, FontStyle.Bold);
            labelMagazynier.LocationFloat = new DevExpress.Utils.PointFloat(0, 120);


            XRLine xrLine2 = new XRLine();
            xrLine2.Width = 650;
            xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(0, 140);

            ReportHeader.Controls.Add(barCode);
            ReportHeader.Controls.Add(inData);
            ReportHeader.Controls.Add(labelMagazynier);
            ReportHeader.Controls.Add(xrLine2);
        }

        public void GetFooter()
        {
            // The signature rule spans X 450 to 650. The caption below it at Y 115 has the same X
            // and width, so its centred text sits under the rule.
            XRLine xrLine2 = new XRLine();
            xrLine2.Width = 200;
            xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(450, 100);

            XRLabel inData = new XRLabel();
            inData.Text = "Podpis magazyniera";
            inData.Width = 200;
            inData.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            inData.LocationFloat = new DevExpress.Utils.PointFloat(450, 115);

            ReportFooter.Controls.Add(xrLine2);
            ReportFooter.Controls.Add(inData);

        }

        public void GetPageFooter()
        {
            XRLine xrLine2 = new XRLine();
            // PageWidth includes the margins, so this rule and the label below are as wide as the
            // whole page, not just the printable area.
            xrLine2.Width = this.PageWidth;
            xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(0, 20);

            XRLabel inData = new XRLabel();
            // If there is no licence or version, the null checks give an empty string, so the text
            // reads "v" followed by nothing. The date here uses the current culture's default
            // format, unlike the header.
            inData.Text = $"Przygotowano w programie DorvaTor v{Model.COMON.AdminPrefs.Instance.LicencjaDorvaTor?.Wersja??string.Empty}, dn {DateTime.Now}";
            inData.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            inData.Width = this.PageWidth;
            inData.LocationFloat = new DevExpress.Utils.PointFloat(0, 30);

            // The page info control spans X 600 to 650, so its right edge lines up with the
            // 650-wide header items.
            XRPageInfo xrPageInfo = new XRPageInfo();
            xrPageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrPageInfo.Width = 50;
            xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(600, 35);

            BottomMargin.Controls.Add(xrLine2);
            BottomMargin.Controls.Add(inData);
            BottomMargin.Controls.Add(xrPageInfo);
        }

        
    }
}
