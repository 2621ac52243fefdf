// Stand-in for Subiekt GT's Sfera (COM, Interop.InsERT), a host program that is not present here: the printout of a document to a PDF file, written by the stand-in itself (a plain PDF 1.4, Courier, A4); nothing here talks to a host.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace InsERT
{
    internal static class WydrukPdf
    {
        const int WierszyNaStronie = 66;
        static readonly CultureInfo Polska = new CultureInfo("pl-PL");

        /// <summary>The Polish letters, at their Windows-1250 codes, named for the font's /Differences.</summary>
        static readonly Dictionary<char, (byte Kod, string Glif)> Polskie = new Dictionary<char, (byte, string)>
        {
            ['ą'] = (0xB9, "aogonek"), ['ć'] = (0xE6, "cacute"), ['ę'] = (0xEA, "eogonek"), ['ł'] = (0xB3, "lslash"),
            ['ń'] = (0xF1, "nacute"), ['ó'] = (0xF3, "oacute"), ['ś'] = (0x9C, "sacute"), ['ź'] = (0x9F, "zacute"),
            ['ż'] = (0xBF, "zdotaccent"), ['Ą'] = (0xA5, "Aogonek"), ['Ć'] = (0xC6, "Cacute"), ['Ę'] = (0xCA, "Eogonek"),
            ['Ł'] = (0xA3, "Lslash"), ['Ń'] = (0xD1, "Nacute"), ['Ó'] = (0xD3, "Oacute"), ['Ś'] = (0x8C, "Sacute"),
            ['Ź'] = (0x8F, "Zacute"), ['Ż'] = (0xAF, "Zdotaccent"),
        };

        internal static void Zapisz(string sciezka, DokumentWPamieci dokument)
        {
            File.WriteAllBytes(sciezka, Pdf(Wiersze(dokument)));
        }

        static List<string> Wiersze(DokumentWPamieci d)
        {
            var wiersze = new List<string>
            {
                string.IsNullOrEmpty(d.NumerPelny) ? "Dokument niezapisany" : d.NumerPelny,
                "Data wystawienia: " + ((DateTime)d.DataWystawienia).ToString("yyyy-MM-dd"),
                "Wystawił: " + d.Wystawil,
                string.Empty,
                $"{"Lp.",-4}{"Symbol",-14}{"Nazwa",-34}{"Ilość",10} {"Jm",-5}{"Cena netto",12}{"Wartość netto",14}",
            };
            int lp = 0;
            foreach (var p in d.ListaPozycji)
            {
                wiersze.Add($"{++lp,-4}{Skroc(p.Symbol, 13),-14}{Skroc(p.Nazwa, 33),-34}{p.IloscWartosc.ToString("0.####", Polska),10} {Skroc((string)p.Jm, 4),-5}{Kwota(p.CenaNetto),12}{Kwota(p.WartoscNetto),14}");
            }
            wiersze.Add(string.Empty);
            wiersze.Add($"Razem netto: {Kwota((decimal)d.WartoscNetto)}   brutto: {Kwota((decimal)d.WartoscBrutto)}");
            return wiersze;
        }

        static string Kwota(decimal kwota) => kwota.ToString("N2", Polska);

        static string Skroc(string tekst, int dlugosc)
        {
            tekst = tekst ?? string.Empty;
            return tekst.Length <= dlugosc ? tekst : tekst.Substring(0, dlugosc);
        }

        /// <summary>The lines on A4 pages, WierszyNaStronie a page: catalog, pages, font, then a page and its content each.</summary>
        static byte[] Pdf(List<string> wiersze)
        {
            var strony = new List<List<string>>();
            for (int i = 0; i < wiersze.Count; i += WierszyNaStronie)
                strony.Add(wiersze.Skip(i).Take(WierszyNaStronie).ToList());

            var obiekty = new List<byte[]>
            {
                Ascii("<< /Type /Catalog /Pages 2 0 R >>"),
                Ascii($"<< /Type /Pages /Kids [{string.Join(" ", strony.Select((_, i) => $"{4 + 2 * i} 0 R"))}] /Count {strony.Count} >>"),
                Ascii("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding << /Type /Encoding /BaseEncoding /WinAnsiEncoding /Differences ["
                    + string.Join(" ", Polskie.Values.Select(x => $"{x.Kod} /{x.Glif}")) + "] >> >>"),
            };
            for (int i = 0; i < strony.Count; i++)
            {
                obiekty.Add(Ascii($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents {5 + 2 * i} 0 R >>"));
                var tresc = new MemoryStream();
                Dopisz(tresc, Ascii("BT /F1 9 Tf 11 TL 36 806 Td\n"));
                foreach (var wiersz in strony[i])
                {
                    Dopisz(tresc, Ascii("("));
                    Dopisz(tresc, Tekst(wiersz));
                    Dopisz(tresc, Ascii(") Tj T*\n"));
                }
                Dopisz(tresc, Ascii("ET"));
                var strumien = new MemoryStream();
                Dopisz(strumien, Ascii($"<< /Length {tresc.Length} >>\nstream\n"));
                Dopisz(strumien, tresc.ToArray());
                Dopisz(strumien, Ascii("\nendstream"));
                obiekty.Add(strumien.ToArray());
            }

            var pdf = new MemoryStream();
            Dopisz(pdf, Ascii("%PDF-1.4\n"));
            var przesuniecia = new List<long>();
            for (int i = 0; i < obiekty.Count; i++)
            {
                przesuniecia.Add(pdf.Length);
                Dopisz(pdf, Ascii($"{i + 1} 0 obj\n"));
                Dopisz(pdf, obiekty[i]);
                Dopisz(pdf, Ascii("\nendobj\n"));
            }
            long xref = pdf.Length;
            var koniec = new StringBuilder();
            koniec.Append($"xref\n0 {obiekty.Count + 1}\n0000000000 65535 f \n");
            foreach (var p in przesuniecia)
                koniec.Append(p.ToString("D10")).Append(" 00000 n \n");
            koniec.Append($"trailer\n<< /Size {obiekty.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            Dopisz(pdf, Ascii(koniec.ToString()));
            return pdf.ToArray();
        }

        /// <summary>A line as a PDF string: ASCII as is (with \, ( and ) escaped), the Polish letters at their codes, other spaces (the thousands' separator) as a space, others as '?'.</summary>
        static byte[] Tekst(string wiersz)
        {
            var bajty = new List<byte>();
            foreach (char z in wiersz)
            {
                if (z == '\\' || z == '(' || z == ')')
                {
                    bajty.Add((byte)'\\');
                    bajty.Add((byte)z);
                }
                else if (z >= ' ' && z < 127)
                    bajty.Add((byte)z);
                else if (Polskie.TryGetValue(z, out var polska))
                    bajty.Add(polska.Kod);
                else if (char.IsWhiteSpace(z))
                    bajty.Add((byte)' ');
                else
                    bajty.Add((byte)'?');
            }
            return bajty.ToArray();
        }

        static byte[] Ascii(string tekst) => Encoding.ASCII.GetBytes(tekst);

        static void Dopisz(Stream strumien, byte[] bajty) => strumien.Write(bajty, 0, bajty.Length);
    }
}
