/*
 * Holds one shipment record with amounts, contents, sender and recipient fields, a pickup date, a
 * package count and service options. Each address uses a single Adres field rather than separate
 * street and number fields. Several services come with a companion number or date field.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class GlsczList
    {
        public int Id { get; set; }
        public string NumerLp { get; set; }
        public string Referencja { get; set; }
        // Pobranie
        public decimal? Pobranie { get; set; }
        public decimal? Ubezpieczenie { get; set; }
        public string Zawartosc { get; set; }
        // Nadawca
        public string NadNazwa { get; set; }
        public string NadKraj { get; set; }
        public string NadKodPocztowy { get; set; }
        public string NadMiasto { get; set; }
        public string NadAdres { get; set; }
        public string NadNazwisko { get; set; }
        public string NadEmail { get; set; }
        public string NadTelefon { get; set; }
        // Odbiorca
        public string OdbNazwa { get; set; }
        public string OdbKraj { get; set; }
        public string OdbKodPocztowy { get; set; }
        public string OdbMiasto { get; set; }
        public string OdbAdres { get; set; }
        public string OdbNazwisko { get; set; }
        public string OdbEmail { get; set; }
        public string OdbTelefon { get; set; }
        public DateTime? DataOdbioru { get; set; }
        /// <summary>
        /// LiPaczek is a nullable short, so the count cannot exceed 32767.
        /// </summary>
        public short? LiPaczek { get; set; }
        // Uslugi
        // Preawizacja
        public string UslPreawizo { get; set; }
        public string UslPreawizoNr { get; set; }
        public string UslRod { get; set; }
        public string UslRodNumer { get; set; }
        public string UslExpres { get; set; }
        public string UslDorSobota { get; set; }
        public string UslPss { get; set; }
        /// <summary>
        /// UslPssData and UslPrsData are nullable dates stored beside their string options, and
        /// nothing checks that a date is present when its option is set.
        /// </summary>
        public DateTime? UslPssData { get; set; }
        public string UslPrs { get; set; }
        public DateTime? UslPrsData { get; set; }
        public string UslXs { get; set; }
        // Dostawa w ciagu 24h
        public string Usl24h { get; set; }
    }
}
