// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
using System.Collections.Generic;
using System.IO;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// A report: its bands printed one below another on pages of PageWidth x PageHeight (hundredths
    /// of an inch), a band that does not fit going to a new page. CreateDocument fills Pages;
    /// ExportToPdf writes Pages (created first when there are none) to a PDF file. A saved DevExpress
    /// layout (FromStream, FromXmlStream) is not interpreted here: the report it gives has no bands.
    /// DataSource and DataMember are kept for the caller; Print lays the pages out, with no printer
    /// engine to send them to.
    /// </summary>
    public class XtraReport
    {
        public object DataSource { get; set; }

        public string DataMember { get; set; }

        public static XtraReport FromStream(Stream stream, bool loadState)
        {
            return new XtraReport();
        }

        public static XtraReport FromXmlStream(Stream stream, bool loadState)
        {
            return new XtraReport();
        }

        public void Print(string printerName)
        {
            CreateDocument();
        }

        public List<Band> Bands { get; } = new List<Band>();

        public int PageWidth { get; set; } = 850;

        public int PageHeight { get; set; } = 1100;

        public List<Page> Pages { get; } = new List<Page>();

        public void CreateDocument()
        {
            Pages.Clear();
            Page strona = new Page(PageWidth, PageHeight);
            Pages.Add(strona);
            float y = 0f;
            foreach (Band band in Bands)
            {
                float wysokosc = band.WysokoscNaStronie;
                if (y > 0f && y + wysokosc > PageHeight)
                {
                    strona = new Page(PageWidth, PageHeight);
                    Pages.Add(strona);
                    y = 0f;
                }
                foreach (XRControl kontrolka in band.Controls)
                    kontrolka.Drukuj(strona, y);
                y += wysokosc;
            }
        }

        public void ExportToPdf(string path)
        {
            if (Pages.Count == 0)
                CreateDocument();
            File.WriteAllBytes(path, PdfZapis.Zapisz(Pages));
        }
    }
}
