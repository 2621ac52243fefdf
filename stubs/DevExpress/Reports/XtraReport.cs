// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// A report: its bands printed one below another on pages of PageWidth x PageHeight (hundredths
    /// of an inch), a band that does not fit going to a new page. CreateDocument fills Pages;
    /// ExportToPdf writes Pages (created first when there are none) to a PDF file. A saved DevExpress
    /// layout (FromStream, FromXmlStream) is not interpreted here: the report it gives has no bands.
    /// DataSource and DataMember are kept for the caller; Print lays the pages out, with no printer
    /// engine to send them to. The bands are laid out by their kind (top margin, report header,
    /// detail, report footer, bottom margin), each once; Margins and Version are kept as set.
    /// SaveLayoutToXml writes the bands and controls with their place, size and text; there is no
    /// report designer here, so ShowDesignerDialog throws.
    /// </summary>
    public class XtraReport : Component, IReport, ISupportInitialize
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

        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);

        public string Version { get; set; }

        /// <summary>Components the report holds besides its bands (its data sources).</summary>
        public List<IComponent> ComponentStorage { get; } = new List<IComponent>();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void ShowDesignerDialog()
        {
            throw new NotSupportedException("Projektant wydruków nie jest dostępny w tej wersji programu.");
        }

        /// <summary>Writes the report's layout: its page and margins, its bands and their controls with place, size and text.</summary>
        public void SaveLayoutToXml(string fileName)
        {
            XElement Kontrolka(XRControl c, string element) => new XElement(element,
                new XAttribute("ControlType", c.GetType().Name), new XAttribute("Name", c.Name ?? string.Empty),
                new XAttribute("LocationFloat", FormattableString.Invariant($"{c.LocationFloat.X},{c.LocationFloat.Y}")),
                new XAttribute("SizeF", FormattableString.Invariant($"{c.WidthF},{c.HeightF}")),
                new XAttribute("Text", c.Text ?? string.Empty));
            new XDocument(new XElement("XtraReportsLayoutSerializer",
                new XAttribute("Version", Version ?? string.Empty), new XAttribute("PageWidth", PageWidth), new XAttribute("PageHeight", PageHeight),
                new XAttribute("Margins", $"{Margins.Left},{Margins.Right},{Margins.Top},{Margins.Bottom}"),
                new XElement("Bands", Bands.Select(b =>
                {
                    XElement band = Kontrolka(b, "Item");
                    band.Add(new XElement("Controls", b.Controls.Select(c => Kontrolka(c, "Item"))));
                    return band;
                })))).Save(fileName);
        }

        public void CreateDocument()
        {
            Pages.Clear();
            Page strona = new Page(PageWidth, PageHeight, 1);
            Pages.Add(strona);
            float y = 0f;
            foreach (Band band in Bands.OrderBy(b => b.Kolejnosc))
            {
                float wysokosc = band.WysokoscNaStronie;
                if (y > 0f && y + wysokosc > PageHeight)
                {
                    strona = new Page(PageWidth, PageHeight, Pages.Count + 1);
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
