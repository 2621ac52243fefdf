/*
 * Holds one shipment record as plain properties with no behaviour: identifiers, a sender block
 * prefixed Nad, a recipient block prefixed Odb, parcel weight and size, and amounts with their
 * currencies. Nothing in the code ties properties together, so a rule such as an amount needing a
 * currency has to be kept by whatever fills the object.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class EurohermesList
    {
        /// <summary>
        /// Id is a non-nullable long, so a new object reports 0 until it is set. IdEurohermes below
        /// is a separate nullable long and is not kept in step with it.
        /// </summary>
        public long Id { get; set; }
        public string NumerListu { get; set; }
        public long? IdEurohermes { get; set; }
        public string NumerSledzenia { get; set; }
        public string RetoureIdc { get; set; }
        /// <summary>
        /// This is a string rather than a bool, so the class accepts any value and checks none.
        /// </summary>
        public string CzyAdrNieprawidlowy { get; set; }
        public int? NadId { get; set; }
        public string NadNazwa { get; set; }
        /// <summary>
        /// NadTyp and OdbTyp are nullable shorts, so null is distinct from 0 and stored codes must
        /// fall between -32768 and 32767.
        /// </summary>
        public short? NadTyp { get; set; }
        public string NadUlica { get; set; }
        public string NadUlicaNr { get; set; }
        public string NadCare { get; set; }
        public string NadKodPocztowy { get; set; }
        public string NadKodKraju { get; set; }
        public string NadMiejscowosc { get; set; }
        public string NadRegion { get; set; }
        public string NadStan { get; set; }
        public string NadPietro { get; set; }
        public string NadPokoj { get; set; }
        public string NadTelefon { get; set; }
        public string NadEmail { get; set; }
        public string NadFax { get; set; }
        public string NadTelefonMob { get; set; }
        public string NadInternet { get; set; }
        public string NadOsKontakt { get; set; }
        public string NadBankWlasciciel { get; set; }
        public string NadBankNr { get; set; }
        public string NadBankKod { get; set; }
        public string NadBankNazwa { get; set; }
        public string NadBankIban { get; set; }
        public string NadBankBic { get; set; }
        /// <summary>
        /// The recipient block repeats the sender's address and contact fields. In place of the
        /// bank details it has fields for the person's name and the company name.
        /// </summary>
        public string OdbPozdr { get; set; }
        public string OdbTytul { get; set; }
        public string OdbImie { get; set; }
        public string OdbImie2 { get; set; }
        public string OdbNazwisko { get; set; }
        public string OdbNazwaFirmy { get; set; }
        public string OdbNazwaFirmy2 { get; set; }
        public short? OdbTyp { get; set; }
        public string OdbUlica { get; set; }
        public string OdbUlicaNr { get; set; }
        public string OdbCare { get; set; }
        public string OdbKodPocztowy { get; set; }
        public string OdbKodKraju { get; set; }
        public string OdbMiejscowosc { get; set; }
        public string OdbRegion { get; set; }
        public string OdbStan { get; set; }
        public string OdbPietro { get; set; }
        public string OdbPokoj { get; set; }
        public string OdbTelefon { get; set; }
        public string OdbEmail { get; set; }
        public string OdbFax { get; set; }
        public string OdbTelefonMob { get; set; }
        public string OdbInternet { get; set; }
        public string OdbOsKontakt { get; set; }
        // Paczka
        public short? PaczkaTyp { get; set; }
        /// <summary>
        /// Weight is a nullable decimal, so 2.5 keeps its fraction. The three dimensions are
        /// nullable ints, so a length of 30.5 cannot be stored without rounding.
        /// </summary>
        public decimal? PaczkaWaga { get; set; }
        public int? PaczkaDlugosc { get; set; }
        public int? PaczkaSzerokosc { get; set; }
        public int? PackzaWysokosc { get; set; }
        // Ubezpieczenie
        public decimal? UbezpieczenieKwota { get; set; }
        public string UbezpieczenieWaluta { get; set; }
        // Pobranie
        public decimal? PobranieKwota { get; set; }
        public string PobranieWaluta { get; set; }
        public string Opis { get; set; }
        public string Uwagi { get; set; }
        public string Referencja { get; set; }
    }
}
