/*
 * Holds the recipient's name and address read from one DataRow, with the column names supplied by
 * a MapowanieAdresuOdbiorcyZeZrodla. The static Odczytaj method fills all twelve text fields, and
 * the remaining methods combine them for output. GetAdres gives a multi-line block, while other
 * methods give the street line or name combinations. The remaining methods are checks for whether
 * a company name or a person's name is present. Street formatting and string joining are delegated
 * to StringUtilsStd.GetUlicaZNumerem and Laczenie.ZlaczStringi.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    public class OdczytanyAdresOdbiorcyZeZrodla
    {
        public string Nazwa { get; set; }
        public string Nazwisko { get; set; }
        public string Imie { get; set; }
        public string Email { get; set; }
        public string Telefon { get; set; }
        public string KodKraju { get; set; }
        public string Region { get; set; }
        public string KodPocztowy { get; set; }
        public string Miejscowosc { get; set; }
        public string Ulica { get; set; }
        public string NumerDomu { get; set; }
        public string NumerLokalu { get; set; }
        /// <summary>
        /// Null arguments throw ArgumentNullException, with the mapping checked first. A field
        /// whose mapped name is blank or whose column is missing gets string.Empty, and a DBNull
        /// cell also yields "" through ToString. Fields are therefore non-null after Odczytaj, but
        /// an instance created with the constructor keeps nulls.
        /// </summary>
        public static OdczytanyAdresOdbiorcyZeZrodla Odczytaj(DataRow dr, MapowanieAdresuOdbiorcyZeZrodla mapowanie)
        {
            if (mapowanie == null)
            {
                throw new ArgumentNullException(nameof(mapowanie));
            }

            if (dr == null)
            {
                throw new ArgumentNullException(nameof(dr));
            }
            var parametry = new OdczytanyAdresOdbiorcyZeZrodla();
            parametry.Nazwa = (!string.IsNullOrWhiteSpace(mapowanie.Nazwa) && dr.Table.Columns.Contains(mapowanie.Nazwa)) ? dr[mapowanie.Nazwa].ToString() : string.Empty;
            parametry.Nazwisko = (!string.IsNullOrWhiteSpace(mapowanie.Nazwisko) && dr.Table.Columns.Contains(mapowanie.Nazwisko)) ? dr[mapowanie.Nazwisko].ToString() : string.Empty;
            parametry.Imie = (!string.IsNullOrWhiteSpace(mapowanie.Imie) && dr.Table.Columns.Contains(mapowanie.Imie)) ? dr[mapowanie.Imie].ToString() : string.Empty;
            parametry.Email = (!string.IsNullOrWhiteSpace(mapowanie.Email) && dr.Table.Columns.Contains(mapowanie.Email)) ? dr[mapowanie.Email].ToString() : string.Empty;
            parametry.Telefon = (!string.IsNullOrWhiteSpace(mapowanie.Telefon) && dr.Table.Columns.Contains(mapowanie.Telefon)) ? dr[mapowanie.Telefon].ToString() : string.Empty;
            parametry.KodKraju = (!string.IsNullOrWhiteSpace(mapowanie.KodKraju) && dr.Table.Columns.Contains(mapowanie.KodKraju)) ? dr[mapowanie.KodKraju].ToString() : string.Empty;
            parametry.Region = (!string.IsNullOrWhiteSpace(mapowanie.Region) && dr.Table.Columns.Contains(mapowanie.Region)) ? dr[mapowanie.Region].ToString() : string.Empty;
            parametry.KodPocztowy = (!string.IsNullOrWhiteSpace(mapowanie.KodPocztowy) && dr.Table.Columns.Contains(mapowanie.KodPocztowy)) ? dr[mapowanie.KodPocztowy].ToString() : string.Empty;
            parametry.Miejscowosc = (!string.IsNullOrWhiteSpace(mapowanie.Miejscowosc) && dr.Table.Columns.Contains(mapowanie.Miejscowosc)) ? dr[mapowanie.Miejscowosc].ToString() : string.Empty;
            parametry.Ulica = (!string.IsNullOrWhiteSpace(mapowanie.Ulica) && dr.Table.Columns.Contains(mapowanie.Ulica)) ? dr[mapowanie.Ulica].ToString() : string.Empty;
            parametry.NumerDomu = (!string.IsNullOrWhiteSpace(mapowanie.NumerDomu) && dr.Table.Columns.Contains(mapowanie.NumerDomu)) ? dr[mapowanie.NumerDomu].ToString() : string.Empty;
            parametry.NumerLokalu = (!string.IsNullOrWhiteSpace(mapowanie.NumerLokalu) && dr.Table.Columns.Contains(mapowanie.NumerLokalu)) ? dr[mapowanie.NumerLokalu].ToString() : string.Empty;
            return parametry;
        }

        /// <summary>
        /// Each part ends with a line break, including the last. The Nazwa line is always written,
        /// so a blank company name gives an empty first line.
        /// </summary>
        public string GetAdres()
        {
            var s = new StringBuilder();
            s.AppendLine(this.Nazwa);
            // The person line appears only when the surname is non-blank. Surname "A" with an
            // empty first name gives "A " with a trailing space.
            if (!string.IsNullOrWhiteSpace(this.Nazwisko))
            {
                s.AppendLine(this.Nazwisko +" "+ this.Imie);
            }
            // A null result from the street helper becomes an empty line rather than the text of a
            // null.
            s.AppendLine(StringUtilsStd.GetUlicaZNumerem(this.Ulica, this.NumerDomu, this.NumerLokalu) ?? "");
            // Parts are joined with single spaces without checking for blanks. "PL", "00-001" and
            // "Warszawa" give "PL 00-001 Warszawa", and an empty country code leaves a leading
            // space.
            s.AppendLine(this.KodKraju+ " " + this.KodPocztowy + " " + this.Miejscowosc);
            s.AppendLine(this.Telefon ?? "");

            return s.ToString();
        }

        public string GetUlicaNumerDomu()
        {
            return StringUtilsStd.GetUlicaZNumerem(this.Ulica, this.NumerDomu, this.NumerLokalu);
        }

        /// <summary>
        /// Puts the surname first. The first name is appended only when it is non-blank, so there
        /// is no trailing space, but a null Nazwisko is returned as null.
        /// </summary>
        public string GetImieNazwisko()
        {
            string razem = this.Nazwisko;

            if (!string.IsNullOrWhiteSpace(this.Imie))
            {
                return (razem + " " + this.Imie);
            }
            return razem;
        }

        /// <summary>
        /// Uses the order company name, first name, surname, which is the reverse of the person
        /// order in GetImieNazwisko.
        /// </summary>
        public string GetNazwaImieNazwisko()
        {
            return Laczenie.ZlaczStringi(new List<string>() {this.Nazwa,this.Imie,this.Nazwisko} , " ");
        }

        public bool CzyJestNazwaFirmy()
        {
            return !string.IsNullOrWhiteSpace(this.Nazwa);
        }

        /// <summary>
        /// True if either the first name or the surname has non-whitespace text.
        /// </summary>
        public bool CzyJestImieAlboNazwisko()
        {
            return !string.IsNullOrWhiteSpace(this.Imie) || !string.IsNullOrWhiteSpace(this.Nazwisko);
        }

        /// <summary>
        /// True only when both a company name and at least one person name part are present.
        /// </summary>
        public bool CzyJestNazwaFirmyOrazNazwisko()
        {
            return CzyJestNazwaFirmy() && CzyJestImieAlboNazwisko();
        }
    }
}
