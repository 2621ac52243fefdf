// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Printing), which NuGet does not serve.
using System.IO;
using System.Net;
using System.Text;
using DevExpress.Xpf.Grid;

namespace DevExpress.Xpf.Printing
{
    /// <summary>A table view made printable: ExportToHtml writes its visible columns and rows, as the grid shows them, as an HTML table.</summary>
    public class PrintableControlLink
    {
        private readonly TableView _widok;

        public PrintableControlLink(TableView view)
        {
            _widok = view;
        }

        public void ExportToHtml(Stream stream)
        {
            var html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\"><tr>");
            foreach (GridColumn kolumna in _widok.VisibleColumns)
                html.Append("<th>").Append(WebUtility.HtmlEncode(kolumna.Header?.ToString() ?? kolumna.FieldName)).Append("</th>");
            html.Append("</tr>");
            GridControl grid = _widok.DataControl;
            for (int w = 0; grid != null && w < grid.VisibleRowCount; w++)
            {
                html.Append("<tr>");
                foreach (GridColumn kolumna in _widok.VisibleColumns)
                    html.Append("<td>").Append(WebUtility.HtmlEncode(grid.GetCellDisplayText(w, kolumna) ?? string.Empty)).Append("</td>");
                html.Append("</tr>");
            }
            html.Append("</table></body></html>");
            byte[] bajty = Encoding.UTF8.GetBytes(html.ToString());
            stream.Write(bajty, 0, bajty.Length);
        }
    }
}
