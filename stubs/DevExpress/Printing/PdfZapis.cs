// Stand-in for DevExpress reporting (DevExpress.XtraPrinting), which NuGet does not serve.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// Writes pages as a PDF 1.4 file: each text line in Helvetica, WinAnsi encoding with the Polish
    /// letters added at codes 128-143; a character outside these prints as '?'.
    /// </summary>
    internal static class PdfZapis
    {
        private const string Polskie = "ĄąĆćĘęŁłŃńŚśŹźŻż";
        private const string Glify = "/Aogonek /aogonek /Cacute /cacute /Eogonek /eogonek /Lslash /lslash /Nacute /nacute /Sacute /sacute /Zacute /zacute /Zdotaccent /zdotaccent";

        internal static byte[] Zapisz(IList<Page> strony)
        {
            // Objects: 1 catalog, 2 page tree, 3 font, then a page and its content for each page.
            var obiekty = new List<string>();
            var kids = new StringBuilder();
            for (int i = 0; i < strony.Count; i++)
                kids.AppendFormat("{0} 0 R ", 4 + 2 * i);
            obiekty.Add("<< /Type /Catalog /Pages 2 0 R >>");
            obiekty.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + strony.Count + " >>");
            obiekty.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding << /Type /Encoding /BaseEncoding /WinAnsiEncoding /Differences [128 " + Glify + "] >> >>");
            for (int i = 0; i < strony.Count; i++)
            {
                Page strona = strony[i];
                string tresc = Tresc(strona);
                obiekty.Add(string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>",
                    strona.Szerokosc * 0.72f, strona.Wysokosc * 0.72f, 5 + 2 * i));
                obiekty.Add("<< /Length " + tresc.Length + " >>\nstream\n" + tresc + "\nendstream");
            }

            var pdf = new StringBuilder("%PDF-1.4\n");
            var przesuniecia = new List<int>();
            for (int i = 0; i < obiekty.Count; i++)
            {
                przesuniecia.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(obiekty[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(obiekty.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int p in przesuniecia)
                pdf.Append(p.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(obiekty.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            // Only ASCII is written (other characters are escaped), so one character is one byte.
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        private static string Tresc(Page strona)
        {
            var tresc = new StringBuilder();
            float wysokosc = strona.Wysokosc * 0.72f;
            foreach (var tekst in strona.Teksty)
            {
                // Page coordinates run down from the top in hundredths of an inch; PDF's run up in points.
                float x = tekst.X * 0.72f;
                float y = wysokosc - tekst.Y * 0.72f - Page.RozmiarCzcionki;
                tresc.AppendFormat(CultureInfo.InvariantCulture, "BT /F1 {0:0.##} Tf {1:0.##} TL {2:0.##} {3:0.##} Td", Page.RozmiarCzcionki, Page.RozmiarCzcionki * 1.2f, x, y);
                foreach (string linia in tekst.Linie)
                    tresc.Append(" (").Append(Napis(linia)).Append(") Tj T*");
                tresc.Append(" ET\n");
            }
            return tresc.ToString();
        }

        private static string Napis(string linia)
        {
            var napis = new StringBuilder();
            foreach (char c in linia)
            {
                int polski = Polskie.IndexOf(c);
                if (c == '(' || c == ')' || c == '\\')
                    napis.Append('\\').Append(c);
                else if (c >= ' ' && c <= '~')
                    napis.Append(c);
                else if (polski >= 0)
                    napis.Append('\\').Append(System.Convert.ToString(128 + polski, 8));
                else if (c >= '\u00A0' && c <= '\u00FF')
                    napis.Append('\\').Append(System.Convert.ToString(c, 8));
                else
                    napis.Append('?');
            }
            return napis.ToString();
        }
    }
}
