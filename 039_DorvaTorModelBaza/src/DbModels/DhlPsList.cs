/*
 * Holds a shipment record with Nad and Odb address groups, each split into postal code, city,
 * street, house number and unit number, plus an NrParcelshop string and the UslPreawizo and
 * RodzajUsl options. Apart from Id, every field is nullable or a reference, so a new instance
 * starts with nothing set.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class DhlPsList
    {
        public int Id { get; set; }
        public string NumerLp { get; set; }
        public string Referencja { get; set; }
        public string Zawartosc { get; set; }
        public string Komentarz { get; set; }
        public string Mpk { get; set; }
        /// <summary>
        /// The date is nullable and the two time bounds are strings, so no type ensures they form a
        /// valid window.
        /// </summary>
        public DateTime? DataOdbioru { get; set; }
        public string GodzOdbOd { get; set; }
        public string GodzOdbDo { get; set; }
        public decimal? Pobranie { get; set; }
        public decimal? Ubezpieczenie { get; set; }
        public string NadNazwa { get; set; }
        public string NadKodPocztowy { get; set; }
        public string NadMiasto { get; set; }
        public string NadUlica { get; set; }
        public string NadNrDom { get; set; }
        public string NadNrLokal { get; set; }
        public string NadNazwisko { get; set; }
        public string NadEmail { get; set; }
        public string NadTelefon { get; set; }
        public string OdbNazwa { get; set; }
        public string OdbKraj { get; set; }
        public string OdbKodPocztowy { get; set; }
        public string OdbMiasto { get; set; }
        public string OdbUlica { get; set; }
        public string OdbNrDom { get; set; }
        public string OdbNrLokal { get; set; }
        public string OdbNazwisko { get; set; }
        public string OdbEmail { get; set; }
        public string OdbTelefon { get; set; }
        public string UslPreawizo { get; set; }
        public short? RodzajUsl { get; set; }
        public string NrParcelshop { get; set; }
    }
}
