/*
 * Implements IDaneDoPowiadomien for one warehouse document: the caller fills the document, its
 * positions, its status and optionally its source row, and the notification code then asks for
 * each placeholder's text through GetParametrDoPowiaomienia and for the document's identity
 * through GetDaneZrodla. Placeholders are matched in a fixed order: four exact names first, then
 * the MAG_DOKUMENT_RAW pattern, and anything else gives empty text.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Net;
using System.Text;

namespace DorvaTor.ModelSTD.MAGAZYN.OPERACJE
{
    /// <summary>
    /// Dane jednego dokumentu magazynowego do powiadomienia wysyłanego przy zmianie jego stanu.
    /// Wypełnia zastępniki MAG_ z ZastepnikPowiadomienia.
    /// </summary>
    public class DaneDoPowiadomienOperacjePojedyncze : IDaneDoPowiadomien
    {
        /// <summary>
        /// Closing characters of a placeholder; they are cut off the end of a raw placeholder to
        /// leave only the column name.
        /// </summary>
        private const string KONIEC_ZASTEPNIKA = "#$]";

        /// <summary>
        /// Without further setup the change time is the moment of construction and the positions
        /// table has only its header.
        /// </summary>
        public DaneDoPowiadomienOperacjePojedyncze()
        {
            DataZmiany = DateTime.Now;
            DanePozycji = new List<PozycjaKompletacji>();
        }

        public DaneZrodla DaneDokumentu { get; set; }
        public List<PozycjaKompletacji> DanePozycji { get; set; }
        public StanKompletacjiDokumentu Status { get; set; }
        public DateTime DataZmiany { get; set; }

        /// <summary>
        /// Wiersz dokumentu z programu źródłowego, z którego MAG_DOKUMENT_RAW bierze wartość
        /// kolumny. Bez wiersza ten zastępnik daje pusty tekst.
        /// </summary>
        public DataRow WierszDokumentu { get; set; }

        /// <summary>
        /// Unknown placeholders give empty text.
        /// </summary>
        public string GetParametrDoPowiaomienia(string nazwaParametru)
        {
            // Exact, case-sensitive comparisons; a null name matches none of them and falls
            // through to empty text.
            if (nazwaParametru == ZastepnikPowiadomienia.MAG_DOKUMENT_NR)
                return DaneDokumentu?.Numer ?? string.Empty;
            if (nazwaParametru == ZastepnikPowiadomienia.MAG_DATA_ZMIANY)
                return DataZmiany.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
            if (nazwaParametru == ZastepnikPowiadomienia.MAG_DOKUMENT_STATUS)
                return Status.GetOpisAlboWartosc();
            if (nazwaParametru == ZastepnikPowiadomienia.MAG_STAN_POZYCJI)
                return GetTabelaPozycji();

            // MAG_DOKUMENT_RAW ends with "%#$"; the template puts a column name in place of "%",
            // e.g. "[$#MAG_DOKUMENT_RAW::UWAGI#$]".
            string poczatekRaw = ZastepnikPowiadomienia.MAG_DOKUMENT_RAW.Substring(0, ZastepnikPowiadomienia.MAG_DOKUMENT_RAW.IndexOf('%'));
            // Only a name that both starts with the text before "%" and ends with
            // KONIEC_ZASTEPNIKA counts as a raw placeholder.
            if (nazwaParametru != null && nazwaParametru.StartsWith(poczatekRaw, StringComparison.Ordinal) && nazwaParametru.EndsWith(KONIEC_ZASTEPNIKA, StringComparison.Ordinal))
            {
                // Keeps what lies between the prefix and the closing characters: a name built as
                // prefix + "UWAGI" + "#$]" gives kolumna "UWAGI".
                string kolumna = nazwaParametru.Substring(poczatekRaw.Length, nazwaParametru.Length - poczatekRaw.Length - KONIEC_ZASTEPNIKA.Length);
                // A missing row or an unknown column falls through to empty text rather than
                // throwing.
                if (WierszDokumentu != null && WierszDokumentu.Table.Columns.Contains(kolumna))
                {
                    // A DBNull value gives empty text; numbers and dates are written in the
                    // invariant culture, so a decimal uses a dot.
                    return Convert.ToString(WierszDokumentu[kolumna], CultureInfo.InvariantCulture);
                }
            }

            return string.Empty;
        }

        public DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja)
        {
            // With no document set, IdObiektu and Numer are null and the origin is
            // Zrodlo.Nieznane.
            return new DaneObiektuZrodlowego()
            {
                IdObiektu = DaneDokumentu?.Id,
                Rodzaj = RodzajObiektu.DokumentZrodlowy,
                Numer = DaneDokumentu?.Numer,
                Pochodzenie = DaneDokumentu?.Rodzaj ?? Zrodlo.Nieznane
            };
        }

        /// <summary>
        /// HTML table of the positions with their picking state, for HTML message templates.
        /// </summary>
        private string GetTabelaPozycji()
        {
            var sb = new StringBuilder();
            sb.AppendLine("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">");
            sb.AppendLine("<tr><th>Symbol</th><th>Nazwa</th><th>Ilość</th><th>J.m.</th><th>Stan</th><th>Brakuje</th></tr>");
            // A null positions list gives a table with only its header row.
            foreach (var pozycja in DanePozycji ?? new List<PozycjaKompletacji>())
            {
                // Texts are HTML-encoded, so a product name containing "<" or "&" cannot break the
                // markup; the two quantities use the invariant culture, so 1.5 is written with a
                // dot.
                sb.AppendLine("<tr>"
                    + "<td>" + WebUtility.HtmlEncode(pozycja.Symbol) + "</td>"
                    + "<td>" + WebUtility.HtmlEncode(pozycja.NazwaTowaru) + "</td>"
                    + "<td>" + pozycja.Ilosc.ToString(CultureInfo.InvariantCulture) + "</td>"
                    + "<td>" + WebUtility.HtmlEncode(pozycja.JednostkaMiary) + "</td>"
                    + "<td>" + WebUtility.HtmlEncode(pozycja.Stan.GetOpisAlboWartosc()) + "</td>"
                    + "<td>" + pozycja.IloscBrakujaca.ToString(CultureInfo.InvariantCulture) + "</td>"
                    + "</tr>");
            }
            sb.AppendLine("</table>");
            return sb.ToString();
        }
    }
}
