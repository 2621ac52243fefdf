/*
 * Reads the first worksheet of an .xlsx file straight from its package parts (workbook, shared
 * strings, styles and sheet) into the DataTable _tabela. PobierzWiersze then turns each table row
 * into a WierszPlikuWplatyPobrania through DataRowDoWierszPliku. Otworz must run before
 * PobierzWiersze, and each call to it replaces the previous table. Shared strings and per-style
 * date flags are read once per file and handed to GetWartosc, which picks a cell's .NET type from
 * its t attribute and its style index.
 */
using DorvaTor.Model.POBRANIA;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace DorvaTor.View.POBRANIA.VIEWMODEL
{
    /// <summary>
    /// Plik Excel (.xlsx) z wpłatami pobrań. Pierwszy arkusz jest czytany do tabeli: pierwszy wiersz
    /// to nazwy kolumn, kolejne to wpłaty. Liczby trafiają do tabeli jako decimal, daty jako DateTime,
    /// pozostałe komórki jako tekst.
    /// </summary>
    public class PlikZWplatamiPobran
    {
        /// <summary>
        /// S names the SpreadsheetML elements read below; R is used only for the r:id attribute of
        /// a sheet.
        /// </summary>
        private static readonly XNamespace S = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        /// <summary>
        /// Starts as an empty table, so PobierzWiersze called before any Otworz returns an empty
        /// list.
        /// </summary>
        private DataTable _tabela = new DataTable();

        public void Otworz(string sciezka)
        {
            using (Package paczka = Package.Open(sciezka, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                Uri uriSkoroszytu = new Uri("/xl/workbook.xml", UriKind.Relative);
                XDocument skoroszyt = Czytaj(paczka, uriSkoroszytu);
                // First() takes the sheet listed first in the workbook, and its r:id is resolved
                // through the workbook part's relationships, so the sheet part is found whatever
                // its file name. For example, a target of "worksheets/sheet1.xml" resolves against
                // /xl/workbook.xml to /xl/worksheets/sheet1.xml.
                string idArkusza = skoroszyt.Root.Element(S + "sheets").Elements(S + "sheet").First().Attribute(R + "id").Value;
                Uri uriArkusza = PackUriHelper.ResolvePartUri(uriSkoroszytu, paczka.GetPart(uriSkoroszytu).GetRelationship(idArkusza).TargetUri);

                List<string> teksty = new List<string>();
                Uri uriTekstow = new Uri("/xl/sharedStrings.xml", UriKind.Relative);
                if (paczka.PartExists(uriTekstow))
                    teksty = Czytaj(paczka, uriTekstow).Root.Elements(S + "si").Select(x => string.Concat(x.Descendants(S + "t").Select(t => t.Value))).ToList();

                List<bool> czyStylDaty = new List<bool>();
                Uri uriStylow = new Uri("/xl/styles.xml", UriKind.Relative);
                if (paczka.PartExists(uriStylow))
                    czyStylDaty = GetStyleDat(Czytaj(paczka, uriStylow));

                _tabela = new DataTable();
                bool naglowek = true;
                foreach (XElement wiersz in Czytaj(paczka, uriArkusza).Descendants(S + "row"))
                {
                    Dictionary<int, object> komorki = new Dictionary<int, object>();
                    foreach (XElement komorka in wiersz.Elements(S + "c"))
                        komorki[GetNumerKolumny(komorka.Attribute("r").Value)] = GetWartosc(komorka, teksty, czyStylDaty);

                    if (naglowek)
                    {
                        // The width comes from the rightmost header cell: headers in A and C give
                        // 3 columns, and the missing B is named Kolumna2. Columns are typed object
                        // so that numbers, dates, text and booleans can share one column, and a
                        // repeated header name makes Columns.Add throw.
                        int ilosc = komorki.Count == 0 ? 0 : komorki.Keys.Max() + 1;
                        for (int i = 0; i < ilosc; i++)
                            _tabela.Columns.Add(komorki.ContainsKey(i) && komorki[i] != null ? komorki[i].ToString() : "Kolumna" + (i + 1), typeof(object));
                        naglowek = false;
                        continue;
                    }

                    // Rows with no value at all (often formatted but empty rows at the end) are skipped.
                    if (komorki.Values.All(x => x == null || string.IsNullOrWhiteSpace(x.ToString())))
                        continue;

                    DataRow dr = _tabela.NewRow();
                    // Cells to the right of the last header column are dropped, and a null value
                    // is stored as DBNull.
                    foreach (var komorka in komorki.Where(x => x.Key < _tabela.Columns.Count))
                        dr[komorka.Key] = komorka.Value ?? DBNull.Value;
                    _tabela.Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// Every row of the opened file as a payment, read with the columns named in the template.
        /// </summary>
        public List<WierszPlikuWplatyPobrania> PobierzWiersze(UstawieniaImportuWplat ustawienia)
        {
            return _tabela.Rows.Cast<DataRow>().Select(x => DataRowDoWierszPliku.KonwertujWiersz(x, ustawienia)).ToList();
        }

        private static XDocument Czytaj(Package paczka, Uri uri)
        {
            using (Stream strumien = paczka.GetPart(uri).GetStream(FileMode.Open, FileAccess.Read))
                return XDocument.Load(strumien);
        }

        /// <summary>
        /// For each cell style (cellXfs, by index) whether its number format shows a date.
        /// </summary>
        private static List<bool> GetStyleDat(XDocument style)
        {
            Dictionary<int, string> formaty = new Dictionary<int, string>();
            XElement numFmts = style.Root.Element(S + "numFmts");
            if (numFmts != null)
                foreach (XElement f in numFmts.Elements(S + "numFmt"))
                    formaty[int.Parse(f.Attribute("numFmtId").Value)] = f.Attribute("formatCode").Value;

            XElement cellXfs = style.Root.Element(S + "cellXfs");
            if (cellXfs == null)
                return new List<bool>();
            return cellXfs.Elements(S + "xf").Select(xf =>
            {
                int id = xf.Attribute("numFmtId") != null ? int.Parse(xf.Attribute("numFmtId").Value) : 0;
                // A custom id counts as a date when its cleaned code still holds d, m, y, h or s.
                // So "dd.mm.yyyy" is a date, while "0.00" and "[Red]0" are not.
                if ((id >= 14 && id <= 22) || (id >= 45 && id <= 47))
                    return true;
                // Quoted texts and [colour] parts are dropped before looking for date or time letters.
                return formaty.ContainsKey(id) && Regex.IsMatch(Regex.Replace(formaty[id], "\"[^\"]*\"|\\[[^\\]]*\\]", ""), "[dmyhs]", RegexOptions.IgnoreCase);
            }).ToList();
        }

        private static object GetWartosc(XElement komorka, List<string> teksty, List<bool> czyStylDaty)
        {
            string typ = komorka.Attribute("t")?.Value;
            if (typ == "inlineStr")
                return string.Concat(komorka.Descendants(S + "t").Select(t => t.Value));

            string wartosc = komorka.Element(S + "v")?.Value;
            if (wartosc == null)
                return null;
            if (typ == "s")
                return teksty[int.Parse(wartosc, CultureInfo.InvariantCulture)];
            if (typ == "str" || typ == "e")
                return wartosc;
            if (typ == "b")
                return wartosc == "1";

            // Any other cell is a number, parsed with the invariant culture and with exponents
            // allowed, so "1E-3" gives 0.001.
            decimal liczba = decimal.Parse(wartosc, NumberStyles.Float, CultureInfo.InvariantCulture);
            int styl = komorka.Attribute("s") != null ? int.Parse(komorka.Attribute("s").Value) : 0;
            // A style index outside the list counts as not a date. For a date style, the whole
            // part is the day serial and the fraction is the time of day, so 0.25 is 06:00.
            if (styl < czyStylDaty.Count && czyStylDaty[styl])
                return DateTime.FromOADate((double)liczba);
            return liczba;
        }

        /// <summary>
        /// Zero-based column of a cell reference: "A1" gives 0, "AB12" gives 27.
        /// </summary>
        private static int GetNumerKolumny(string adres)
        {
            int numer = 0;
            foreach (char znak in adres.TakeWhile(char.IsLetter))
                numer = numer * 26 + (char.ToUpperInvariant(znak) - 'A' + 1);
            return numer - 1;
        }
    }
}
