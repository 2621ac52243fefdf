/*
 * Holds one shipment as a flat record with three parallel address blocks, prefixed Nad, Pla and
 * Odb, each with the same nine string fields. It has no behaviour: every member is an
 * auto-property, and numeric data sits beside many text flags and text contacts.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class PharmalinkList
    {
        /// <summary>
        /// Id is a long, the same type as PharmalinkPaczka.IdList, so the two compare without
        /// conversion.
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Wlnk, Typ and Temperatura are non-nullable shorts, so an unset value reads as 0, not
        /// null.
        /// </summary>
        public short Wlnk { get; set; }
        public short Typ { get; set; }
        public short Temperatura { get; set; }
        public string NumerLPKlienta { get; set; }
        public string NadId { get; set; }
        public string NadKodObcy { get; set; }
        public string NadNazwa { get; set; }
        public string NadNazwaSkr { get; set; }
        public string NadTelefon { get; set; }
        public string NadNIP { get; set; }
        public string NadKraj { get; set; }
        public string NadKodPocztowy { get; set; }
        public string NadMiasto { get; set; }
        public string NadUlica { get; set; }
        public string PlaId { get; set; }
        public string PlaKodObcy { get; set; }
        public string PlaNazwa { get; set; }
        public string PlaNazwaSkr { get; set; }
        public string PlaTelefon { get; set; }
        public string PlaNIP { get; set; }
        public string PlaKraj { get; set; }
        public string PlaKodPocztowy { get; set; }
        public string PlaMiasto { get; set; }
        public string PlaUlica { get; set; }
        public string OdbId { get; set; }
        public string OdbKodObcy { get; set; }
        public string OdbNazwa { get; set; }
        public string OdbNazwaSkr { get; set; }
        public string OdbTelefon { get; set; }
        public string OdbNIP { get; set; }
        public string OdbKraj { get; set; }
        public string OdbKodPocztowy { get; set; }
        public string OdbMiasto { get; set; }
        public string OdbUlica { get; set; }
        /// <summary>
        /// DataNadania is the only date here and may be null. GodzDost is kept as free text, not as
        /// a time type.
        /// </summary>
        public Nullable<System.DateTime> DataNadania { get; set; }
        public string GodzDost { get; set; }
        public string Towar { get; set; }
        public string Uwagi { get; set; }
        public string UwagiDostawa { get; set; }
        public string UwagiEtykieta { get; set; }
        public string Dokumenty { get; set; }
        public string MPK { get; set; }
        public string IdRejestratoraTemp { get; set; }
        public string Pojemniki { get; set; }
        /// <summary>
        /// Pobranie and Wartosc are nullable decimals, so null and 0 are separate states that a
        /// caller must handle apart.
        /// </summary>
        public Nullable<decimal> Pobranie { get; set; }
        /// <summary>
        /// CzyUbezpieczenie is a string, not a bool, so its content is whatever text the storing
        /// code writes.
        /// </summary>
        public string CzyUbezpieczenie { get; set; }
        public Nullable<decimal> Wartosc { get; set; }
        public string Rod { get; set; }
        public Nullable<int> RodIlosc { get; set; }
        public string PreawizacjaEmail { get; set; }
        public string PreawizacjaTelefon { get; set; }
        public string GodzDostawyEmail { get; set; }
        public string StatusEmail { get; set; }
        public string EmailPotwWplaty { get; set; }
        /// <summary>
        /// LiPaletZw and LiPaletUeZw are nullable ints, so null is distinct from a count of zero.
        /// </summary>
        public Nullable<int> LiPaletZw { get; set; }
        public Nullable<int> LiPaletUeZw { get; set; }
        public string PotwierdzeniePin { get; set; }
        public string EmailPin { get; set; }
        public string TelefonPin { get; set; }
        public string NumerTrasy { get; set; }
    }
}
