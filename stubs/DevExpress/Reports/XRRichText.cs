// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// A formatted text given as HTML: the renderer writes text only, so Html is printed as its
    /// text, a line for each paragraph, line break or table row, the cells of a row apart.
    /// </summary>
    public class XRRichText : XRLabel
    {
        private string _html;

        public string Html
        {
            get => _html;
            set
            {
                _html = value;
                string tekst = Regex.Replace(value ?? string.Empty, @"<(head|style|script)\b.*?</\1>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
                tekst = Regex.Replace(tekst, @"\s+", " ");
                tekst = Regex.Replace(tekst, @"<br\s*/?>|</(p|div|tr|h\d|li)>", "\n", RegexOptions.IgnoreCase);
                tekst = Regex.Replace(tekst, @"</t[dh]>", "   ", RegexOptions.IgnoreCase);
                tekst = WebUtility.HtmlDecode(Regex.Replace(tekst, "<[^>]*>", string.Empty));
                Text = string.Join("\n", tekst.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0));
            }
        }
    }
}
