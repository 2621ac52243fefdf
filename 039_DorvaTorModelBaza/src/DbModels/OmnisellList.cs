/*
 * A flat mutable record with no behaviour: mirrored contact blocks prefixed Nad and Odb, a package
 * block prefixed Pac, and result fields. Dostawca is a non-nullable short, while Stan and PacTyp
 * are nullable shorts, so only the latter two can signal no value.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class OmnisellList
    {
        public int Id { get; set; }
        public short Dostawca { get; set; }
        public string Identyfikator { get; set; }
        public string Identyfikator2 { get; set; }
        public string NumerRef { get; set; }
        /// <summary>
        /// NadCzyFirma and OdbCzyFirma are strings, not bools, so the caller decides which text to
        /// use and must handle null.
        /// </summary>
        public string NadCzyFirma { get; set; }
        public string NadNazwaFirmy { get; set; }
        public string NadNazwisko { get; set; }
        public string NadImie { get; set; }
        public string NadKraj { get; set; }
        public string NadKodPoczt { get; set; }
        public string NadMiasto { get; set; }
        public string NadUlica { get; set; }
        public string NadNrDom { get; set; }
        public string NadNrLokal { get; set; }
        public string NadRegion { get; set; }
        public string NadEmail { get; set; }
        public string NadTelefon { get; set; }
        public string NadKontakt { get; set; }
        public string OdbCzyFirma { get; set; }
        public string OdbNazwaFirmy { get; set; }
        public string OdbNazwisko { get; set; }
        public string OdbImie { get; set; }
        public string OdbKodPunktu { get; set; }
        public string OdbKraj { get; set; }
        public string OdbKodPoczt { get; set; }
        public string OdbMiasto { get; set; }
        public string OdbUlica { get; set; }
        public string OdbNrDom { get; set; }
        public string OdbNrLokal { get; set; }
        public string OdbRegion { get; set; }
        public string OdbEmail { get; set; }
        public string OdbTelefon { get; set; }
        public string OdbKontakt { get; set; }
        /// <summary>
        /// All package measures are nullable decimals, and nothing here fixes their unit or checks
        /// that they are positive.
        /// </summary>
        public short? PacTyp { get; set; }
        public decimal? PacWaga { get; set; }
        public decimal? PacDlugosc { get; set; }
        public decimal? PacSzerokosc { get; set; }
        public decimal? PacWysokosc { get; set; }
        /// <summary>
        /// PacPonadgabaryt is text rather than a bool, so null is a possible value.
        /// </summary>
        public string PacPonadgabaryt { get; set; }
        public string PacNotatki { get; set; }
        /// <summary>
        /// NumerListu and IdOmnisell are strings that stay null until assigned.
        /// </summary>
        public string NumerListu { get; set; }
        public string IdOmnisell { get; set; }
        public short? Stan { get; set; }
        public string RodzajPrzesylki { get; set; }
    }
}
