// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Core), which NuGet does not serve.
using System.Linq;
using System.Xml.Linq;
using DevExpress.Xpf.Grid;

namespace DevExpress.Xpf.Core
{
    /// <summary>
    /// Reads and writes a grid layout saved as XML: any elements carrying a FieldName attribute, with optional
    /// Visible, VisibleIndex, Width and Header attributes. Columns not named keep their settings.
    /// </summary>
    public static class DXSerializer
    {
        internal static void PrzywrocKolumny(GridControl grid, XDocument dokument)
        {
            foreach (XElement element in dokument.Descendants().Where(e => e.Attribute("FieldName") != null))
            {
                GridColumn kolumna = grid.Columns[(string)element.Attribute("FieldName")];
                if (kolumna == null)
                    continue;
                if (element.Attribute("Visible") != null)
                    kolumna.Visible = (bool)element.Attribute("Visible");
                if (element.Attribute("VisibleIndex") != null)
                    kolumna.VisibleIndex = (int)element.Attribute("VisibleIndex");
                if (element.Attribute("Width") != null)
                    kolumna.Width = (double)element.Attribute("Width");
                if (element.Attribute("Header") != null)
                    kolumna.Header = (string)element.Attribute("Header");
            }
        }

        /// <summary>The columns' layout (field, order, visibility, width, header) as PrzywrocKolumny reads it.</summary>
        internal static XDocument ZapiszKolumny(GridControl grid)
        {
            return new XDocument(new XElement("Uklad",
                grid.Columns.Select(k => new XElement("Kolumna",
                    new XAttribute("FieldName", k.FieldName ?? string.Empty),
                    new XAttribute("Visible", k.Visible),
                    new XAttribute("VisibleIndex", k.VisibleIndex),
                    new XAttribute("Width", double.IsNaN(k.Width) ? 0 : k.Width),
                    new XAttribute("Header", System.Convert.ToString(k.Header ?? k.FieldName))))));
        }
    }
}
