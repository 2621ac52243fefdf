// Stand-in for Subiekt nexo Sfera (InsERT), a host program that is not present here: its printouts are the host's templates; this stand-in writes a plain PDF of the document's own data instead.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Wydruki.Enums;

namespace InsERT.Moria.Sfera
{
    /// <summary>
    /// A PDF 1.4 file of A4 pages in Helvetica: the document's number, warehouse and template, then
    /// one line per position (product symbol, quantity, unit), 45 lines a page.
    /// </summary>
    internal static class WydrukPdf
    {
        const int LiniiNaStronie = 45;
        // Polish letters get codes 128-145 of the font's encoding; other characters outside
        // Latin-1 print as '?'.
        const string Polskie = "ĄąĆćĘęŁłŃńÓóŚśŹźŻż";
        const string NazwyGlifow = "/Aogonek /aogonek /Cacute /cacute /Eogonek /eogonek /Lslash /lslash /Nacute /nacute /Oacute /oacute /Sacute /sacute /Zacute /zacute /Zdotaccent /zdotaccent";

        public static byte[] Zapisz(TypWzorcaWydruku wzorzec, Dokument dokument)
        {
            var linie = new List<string>
            {
                dokument.NumerWewnetrzny?.PelnaSygnatura ?? dokument.Symbol,
                "Magazyn: " + dokument.Magazyn?.Symbol,
                "Wzorzec: " + wzorzec,
                string.Empty
            };
            int lp = 0;
            foreach (var pozycja in dokument.Pozycje ?? new List<PozycjaDokumentu>())
            {
                linie.Add(string.Format(CultureInfo.InvariantCulture, "{0}. {1}   {2:0.####} {3}", ++lp, pozycja.AsortymentAktualny?.Symbol,
                    pozycja.Ilosc, pozycja.JednostkaMiaryAs?.JednostkaMiary?.Symbol));
            }

            var strony = new List<List<string>>();
            for (int i = 0; i < linie.Count; i += LiniiNaStronie)
                strony.Add(linie.Skip(i).Take(LiniiNaStronie).ToList());

            // Objects: 1 catalog, 2 page tree, 3 font, then each page and its content.
            var obiekty = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", strony.Select((s, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + strony.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding << /Type /Encoding /BaseEncoding /WinAnsiEncoding /Differences [128 " + NazwyGlifow + "] >> >>"
            };
            for (int i = 0; i < strony.Count; i++)
            {
                var tresc = new StringBuilder("BT /F1 11 Tf 14 TL 50 800 Td");
                foreach (var linia in strony[i])
                    tresc.Append(" (").Append(Napis(linia)).Append(") Tj T*");
                tresc.Append(" ET");
                obiekty.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                obiekty.Add("<< /Length " + tresc.Length + " >>\nstream\n" + tresc + "\nendstream");
            }

            var pdf = new StringBuilder("%PDF-1.4\n");
            var polozenia = new List<int>();
            for (int i = 0; i < obiekty.Count; i++)
            {
                polozenia.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(obiekty[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(obiekty.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (var polozenie in polozenia)
                pdf.Append(polozenie.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(obiekty.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            // Everything above is ASCII (other characters are escaped), so offsets count bytes.
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        static string Napis(string tekst)
        {
            var napis = new StringBuilder();
            foreach (var znak in tekst)
            {
                int polski = Polskie.IndexOf(znak);
                if (znak == '(' || znak == ')' || znak == '\\')
                    napis.Append('\\').Append(znak);
                else if (znak >= ' ' && znak <= '~')
                    napis.Append(znak);
                else if (polski >= 0)
                    napis.Append('\\').Append(System.Convert.ToString(128 + polski, 8));
                else if (znak >= '\u00A0' && znak <= '\u00FF')
                    napis.Append('\\').Append(System.Convert.ToString(znak, 8));
                else
                    napis.Append('?');
            }
            return napis.ToString();
        }
    }
}
