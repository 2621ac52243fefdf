/*
 * A flat mutable record with blocks prefixed Odb/Odbiorca and Nad/Nadawca, Box codes, amounts and
 * external ids, with no behaviour. Id is an int and the only non-nullable field, so every other
 * value may be null. Which fields are required is decided by the code that fills the record.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class PaczkomatyList
    {
        public int Id { get; set; }
        public DateTime? DataUtwDokPms { get; set; }
        public string NumerLp { get; set; }
        public string NumerZewnetrzny { get; set; }
        public string IdKomunikatu { get; set; }
        public short? TypPaczki { get; set; }
        /// <summary>
        /// Contact details appear twice, as OdbEmail/OdbTel and as OdbiorcaEmail/OdbiorcaTelefon,
        /// and nothing here keeps the pairs equal.
        /// </summary>
        public string OdbEmail { get; set; }
        public string OdbTel { get; set; }
        public string NadEmail { get; set; }
        /// <summary>
        /// BoxOdb, BoxOdbAlt and BoxNad are plain strings with no format check.
        /// </summary>
        public string BoxOdb { get; set; }
        public string BoxOdbAlt { get; set; }
        public string BoxNad { get; set; }
        public string OdbiorcaNazwa { get; set; }
        public string OdbiorcaNazwisko { get; set; }
        public string OdbiorcaImie { get; set; }
        public string OdbiorcaWoj { get; set; }
        public string OdbiorcaMiasto { get; set; }
        public string OdbiorcaKodPocztowy { get; set; }
        public string OdbiorcaUlica { get; set; }
        public string OdbiorcaTelefon { get; set; }
        public string OdbiorcaEmail { get; set; }
        /// <summary>
        /// PobranieKwota and KwotaUbezpieczenia are nullable, so null (not given) stays distinct
        /// from 0.
        /// </summary>
        public decimal? PobranieKwota { get; set; }
        public decimal? KwotaUbezpieczenia { get; set; }
        public string NadawcaNazwisko { get; set; }
        public string NadawcaImie { get; set; }
        public string NadawcaEmail { get; set; }
        public string NadawcaTelefon { get; set; }
        public string NadawcaKodPocztowy { get; set; }
        public string NadawcaMiasto { get; set; }
        public string NadawcaUlica { get; set; }
        public string NadawcaWoj { get; set; }
        public string IdAllegro { get; set; }
        public string IdPayu { get; set; }
        public string NadWBox { get; set; }
        public string Autolabel { get; set; }
        public string KodNadania { get; set; }
        /// <summary>
        /// House and flat numbers are held apart from the street strings, so a reader needs all
        /// three parts to form a full street address.
        /// </summary>
        public string NadawcaNrDom { get; set; }
        public string NadawcaNrLokal { get; set; }
        public string OdbiorcaNrDom { get; set; }
        public string OdbiorcaNrLokal { get; set; }
        public string PlacowkaOdbioru { get; set; }
        public string AdresPunktuOdbioru { get; set; }
    }
}
