/*
 * Holds one shipment record as a flat set of mutable auto-properties with no behaviour, no
 * validation and no defaults beyond the language's own. The Nad-prefixed and Odb-prefixed groups
 * mirror each other field for field: name, contact, email, phone, two address lines, country code
 * and name, a nullable decimal country id, postal code, city and state code. Nothing ties fields
 * together, so a country code and a country id can disagree, and every reference-typed field
 * starts as null.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class ApaczkaList
    {
        public int Id { get; set; }
        public string NumerLp { get; set; }
        /// <summary>
        /// MetodaEksportu is a non-nullable short, so a new instance reads 0 until assigned, and
        /// that 0 cannot be told apart from an explicitly stored zero.
        /// </summary>
        public short MetodaEksportu { get; set; }
        public string Opis { get; set; }
        public string Referencja { get; set; }
        public string UslugaKod { get; set; }
        public string UslugaNazwa { get; set; }
        public string NadNazwa { get; set; }
        public string NadOsKontakt { get; set; }
        public string NadEmail { get; set; }
        public string NadTelefon { get; set; }
        public string NadAdrLinia1 { get; set; }
        public string NadAdrLinia2 { get; set; }
        public string NadAdrKrajKod { get; set; }
        public string NadAdrKrajNazwa { get; set; }
        public decimal? NadAdrKrajId { get; set; }
        public string NadAdrKodPoczt { get; set; }
        public string NadAdrMiasto { get; set; }
        public string NadAdrStanKod { get; set; }
        public string OdbNazwa { get; set; }
        public string OdbOsKontakt { get; set; }
        public string OdbEmail { get; set; }
        public string OdbTelefon { get; set; }
        public string OdbAdrLinia1 { get; set; }
        public string OdbAdrLinia2 { get; set; }
        public string OdbAdrKrajKod { get; set; }
        public string OdbAdrKrajNazwa { get; set; }
        public decimal? OdbAdrKrajId { get; set; }
        public string OdbAdrKodPoczt { get; set; }
        public string OdbAdrMiasto { get; set; }
        public string OdbAdrStanKod { get; set; }
        public decimal? PobranieKwota { get; set; }
        public string PobranieKonto { get; set; }
        public string ZwrotDok { get; set; }
        public string DorDoOsPryw { get; set; }
        public string DorWSob { get; set; }
        public string PodpisOsDoroslej { get; set; }
        public string DostarczWlasne { get; set; }
        /// <summary>
        /// OdbiorData is nullable while the two time bounds after it are strings, so no type check
        /// keeps them in a time format or in order.
        /// </summary>
        public DateTime? OdbiorData { get; set; }
        public string OdbiorGodzOd { get; set; }
        public string OdbiorGodzDo { get; set; }
        /// <summary>
        /// The sixteen Pow fields form a grid over the Nowe, Wysl, Wyj and Dor stages, each crossed
        /// with Nad/Odb and Email/Sms. Each is a string, so whatever marker a caller stores is kept
        /// as is.
        /// </summary>
        public string PowNoweNadEmail { get; set; }
        public string PowNoweNadSms { get; set; }
        public string PowNoweOdbEmail { get; set; }
        public string PowNoweOdbSms { get; set; }
        public string PowWyslNadEmail { get; set; }
        public string PowWyslNadSms { get; set; }
        public string PowWyslOdbEmail { get; set; }
        public string PowWyslOdbSms { get; set; }
        public string PowWyjNadEmail { get; set; }
        public string PowWyjNadSms { get; set; }
        public string PowWyjOdbEmail { get; set; }
        public string PowWyjOdbSms { get; set; }
        public string PowDorNadEmail { get; set; }
        public string PowDorNadSms { get; set; }
        public string PowDorOdbEmail { get; set; }
        public string PowDorOdbSms { get; set; }
        /// <summary>
        /// Identyfikator is a nullable long, wider than the int Id, so it can hold values above
        /// 2,147,483,647 that Id cannot.
        /// </summary>
        public long? Identyfikator { get; set; }
        public string PunktOdbioru { get; set; }
        public string PunktNadania { get; set; }
        public decimal? CenaNetto { get; set; }
    }
}
