/*
 * A flat mutable record with blocks prefixed Odbiorca and Nadawca, cash and insurance amounts, a
 * label format and service switches, with no behaviour. Id is the only non-nullable field, so
 * every other value, including the shorts and decimals, can be null.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class PatronList
    {
        public int Id { get; set; }
        public DateTime? DataUtwDokPms { get; set; }
        public string NumerLp { get; set; }
        public string OdbiorcaNazwa { get; set; }
        /// <summary>
        /// OdbiorcaCzyFirma and NadawcaCzyFirma are strings, not bools, so null or any text is
        /// possible, and no rule here maps them.
        /// </summary>
        public string OdbiorcaCzyFirma { get; set; }
        public string OdbiorcaNazwisko { get; set; }
        public string OdbiorcaMiasto { get; set; }
        public string OdbiorcaKodPocztowy { get; set; }
        public string OdbiorcaKodKraju { get; set; }
        public string OdbiorcaUlica { get; set; }
        public string OdbiorcaTelefon { get; set; }
        public string OdbiorcaEmail { get; set; }
        /// <summary>
        /// PobranieKwota and PobranieNrKonta are separate, and nothing here requires the account
        /// text when an amount is set.
        /// </summary>
        public decimal? PobranieKwota { get; set; }
        public string PobranieNrKonta { get; set; }
        public decimal? KwotaUbezpieczenia { get; set; }
        public string OpisZawartosci { get; set; }
        /// <summary>
        /// Mpk is free text with no format check.
        /// </summary>
        public string Mpk { get; set; }
        public string NadawcaNazwisko { get; set; }
        public string NadawcaNazwa { get; set; }
        public string NadawcaEmail { get; set; }
        public string NadawcaTelefon { get; set; }
        public string NadawcaKodPocztowy { get; set; }
        public string NadawcaMiasto { get; set; }
        public string NadawcaUlica { get; set; }
        public string NadawcaKodKraju { get; set; }
        public string NadawcaCzyFirma { get; set; }
        /// <summary>
        /// 0 - A4;
        /// <para/>
        /// 1 - A6;
        /// </summary>
        public short? FormatEtykiety { get; set; }
        public string NumerZewnetrzny { get; set; }
        /// <summary>
        /// SerwisId (short?) and SerwisNazwa are independent, so the name is not looked up from the
        /// id here.
        /// </summary>
        public short? SerwisId { get; set; }
        public string SerwisNazwa { get; set; }
        /// <summary>
        /// //1 - Tak; 0 - Nie
        /// </summary>
        public string UslugaDorWSobote { get; set; }
        /// <summary>
        /// //1 - Tak; 0 - Nie
        /// </summary>
        public string UslugaSerwisEmail { get; set; }
        /// <summary>
        /// //1 - Tak; 0 - Nie
        /// </summary>
        public string UslugaSerwisSms { get; set; }
        /// <summary>
        /// //1 - Tak; 0 - Nie
        /// </summary>
        public string UslugaZwrotDokumentow { get; set; }
    }
}
