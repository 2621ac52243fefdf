/*
 * Holds a shipment record with Nad, Odb and Sas address groups, each split into postal code, city,
 * street, house number and unit number. It also carries service fields prefixed Usl and return
 * fields prefixed Zwrot. Only Id and PlaciTyp are non-nullable value types, so they read 0 on a
 * new instance while every other field starts null.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class DhlList
    {
        public int Id { get; set; }
        public string NumerLp { get; set; }
        public string Referencja { get; set; }
        /// <summary>
        /// DataOdbioru is a nullable date while GodzOdbOd and GodzOdbDo are strings, so nothing
        /// here checks that the bounds are valid times or in order.
        /// </summary>
        public DateTime? DataOdbioru { get; set; }
        public string GodzOdbOd { get; set; }
        public string GodzOdbDo { get; set; }
        /// <summary>
        /// Pobranie and Ubezpieczenie are nullable decimals with no currency field beside them.
        /// </summary>
        public decimal? Pobranie { get; set; }
        public decimal? Ubezpieczenie { get; set; }
        public string Zawartosc { get; set; }
        public string NadNazwa { get; set; }
        public string NadKodPocztowy { get; set; }
        public string NadMiasto { get; set; }
        public string NadNrDom { get; set; }
        public string NadNrLokal { get; set; }
        public string NadNazwisko { get; set; }
        public string NadEmail { get; set; }
        public string NadTelefon { get; set; }
        public string OdbNazwa { get; set; }
        /// <summary>
        /// Only the Odb group has a country field in this block. The Nad group's country sits
        /// further down as NadKodKraju, and the Sas group has none.
        /// </summary>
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
        public short? UslTyp { get; set; }
        public string UslInfPrzedDor { get; set; }
        public string UslPotwDor { get; set; }
        public string NadUlica { get; set; }
        public string NadKodKraju { get; set; }
        public string Komentarz { get; set; }
        public string ZwrotNrLpPier { get; set; }
        public string Mpk { get; set; }
        public DateTime? ZwrotDataWyg { get; set; }
        public short? ZwrotTypUslugi { get; set; }
        public string SasNazwa { get; set; }
        public string SasKodPocztowy { get; set; }
        public string SasMiasto { get; set; }
        public string SasUlica { get; set; }
        public string SasNrDom { get; set; }
        public string SasNrLokal { get; set; }
        public string SasTelefon { get; set; }
        public string SasEmail { get; set; }
        public string UslZwrotDok { get; set; }
        public string UslZwrotDokNazwa { get; set; }
        public string UslDorDoSas { get; set; }
        public string UslDorWSob { get; set; }
        public string UslNadWSob { get; set; }
        public string UslOdbWlasny { get; set; }
        /// <summary>
        /// PlaciTyp is non-nullable but PlaciNumer is nullable, so a type can be set with no
        /// number.
        /// </summary>
        public short PlaciTyp { get; set; }
        public int? PlaciNumer { get; set; }
    }
}
