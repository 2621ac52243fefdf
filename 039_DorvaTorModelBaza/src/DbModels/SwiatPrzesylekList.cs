/*
 * Flat record keyed by an int Id, with matching Nad and Odb groups of nine fields each: Firma,
 * Nazwisko, Email, Telefon, Kraj, KodPocztowy, Miejscowosc, Linia1 and Linia2. Package and service
 * values follow.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class SwiatPrzesylekList
    {
        public int Id { get; set; }
        public string NumerLp { get; set; }
        public string Identyfikator { get; set; }
        public string NadFirma { get; set; }
        public string NadNazwisko { get; set; }
        public string NadEmail { get; set; }
        public string NadTelefon { get; set; }
        public string NadKraj { get; set; }
        public string NadKodPocztowy { get; set; }
        public string NadMiejscowosc { get; set; }
        public string NadLinia1 { get; set; }
        public string NadLinia2 { get; set; }
        public string OdbFirma { get; set; }
        public string OdbNazwisko { get; set; }
        public string OdbEmail { get; set; }
        public string OdbTelefon { get; set; }
        public string OdbKraj { get; set; }
        public string OdbKodPocztowy { get; set; }
        public string OdbMiejscowosc { get; set; }
        public string OdbLinia1 { get; set; }
        public string OdbLinia2 { get; set; }
        /// <summary>
        /// PacWaga is decimal?, but the dimensions and PacWartosc are int?, so a fractional value
        /// needs an explicit cast that truncates: (int)12.5m stores 12.
        /// </summary>
        public decimal? PacWaga { get; set; }
        public int? PacDlugosc { get; set; }
        public int? PacSzerokosc { get; set; }
        public int? PacWysokosc { get; set; }
        public string PacReferencja { get; set; }
        public string PacZawartosc { get; set; }
        public int? PacWartosc { get; set; }
        /// <summary>
        /// PacLiczba is short?, with a range of -32768..32767.
        /// </summary>
        public short? PacLiczba { get; set; }
        /// <summary>
        /// UslCod is a decimal? amount whose currency and account number are separate strings.
        /// </summary>
        public decimal? UslCod { get; set; }
        public string UslCodWaluta { get; set; }
        public string UslCodNrRach { get; set; }
        public short? UslPickup { get; set; }
        public string UslCollation { get; set; }
        /// <summary>
        /// CzyWyznOperator, NazwaOperatora and IdOperatora are set independently, and nothing here
        /// requires IdOperatora when the flag string is set.
        /// </summary>
        public string CzyWyznOperator { get; set; }
        public string NazwaOperatora { get; set; }
        public int? IdOperatora { get; set; }
    }
}
