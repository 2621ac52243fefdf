// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Core), which NuGet does not serve.
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.Xpf.Grid;

namespace DevExpress.Xpf.Core
{
    /// <summary>
    /// Reads a grid layout saved as XML: any elements carrying a FieldName attribute, with optional
    /// Visible, VisibleIndex, Width and Header attributes. Columns not named keep their settings.
    /// </summary>
    public static class DXSerializer
    {
        internal static void PrzywrocKolumny(GridControl grid, string path)
        {
            XDocument dokument = XDocument.Load(path);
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
    }
}
