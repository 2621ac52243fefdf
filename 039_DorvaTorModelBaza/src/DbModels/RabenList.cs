/*
 * Holds one shipment with four parallel party blocks, prefixed Nad, Zal, Odb and Roz, each with
 * the same eight string fields, plus references, service flags, time windows and party ids. It has
 * no logic; every member is an auto-property.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class RabenList
    {
        /// <summary>
        /// Id is a long, the same type as RabenPaczka.IdList.
        /// </summary>
        public long Id { get; set; }
        public string IdKomunikatu { get; set; }
        public string NrFaktury { get; set; }
        public string NumerReferencyjny { get; set; }
        public string NrZamOdb { get; set; }
        public string NumerWZ { get; set; }
        public string Incoterms { get; set; }
        /// <summary>
        /// RodzajPrzesylki and TypProduktu are non-nullable shorts and read as 0 when unset.
        /// </summary>
        public short RodzajPrzesylki { get; set; }
        public short TypProduktu { get; set; }
        public string InstrPodjecia { get; set; }
        public string InstrTransportu { get; set; }
        public string NadNazwa { get; set; }
        public string NadNazwisko { get; set; }
        public string NadTelefon { get; set; }
        public string NadEmail { get; set; }
        public string NadKraj { get; set; }
        public string NadKodPocztowy { get; set; }
        public string NadMiasto { get; set; }
        public string NadUlica { get; set; }
        public string ZalNazwa { get; set; }
        public string ZalNazwisko { get; set; }
        public string ZalTelefon { get; set; }
        public string ZalEmail { get; set; }
        public string ZalKraj { get; set; }
        public string ZalKodPocztowy { get; set; }
        public string ZalMiasto { get; set; }
        public string ZalUlica { get; set; }
        public string OdbNazwa { get; set; }
        public string OdbNazwisko { get; set; }
        public string OdbTelefon { get; set; }
        public string OdbEmail { get; set; }
        public string OdbKraj { get; set; }
        public string OdbKodPocztowy { get; set; }
        public string OdbMiasto { get; set; }
        public string OdbUlica { get; set; }
        public string RozNazwa { get; set; }
        public string RozNazwisko { get; set; }
        public string RozTelefon { get; set; }
        public string RozEmail { get; set; }
        public string RozKraj { get; set; }
        public string RozKodPocztowy { get; set; }
        public string RozMiasto { get; set; }
        public string RozUlica { get; set; }
        /// <summary>
        /// Pobranie is a non-nullable decimal with a separate currency string, so no cash on
        /// delivery reads as 0, not null.
        /// </summary>
        public decimal Pobranie { get; set; }
        public string PobranieWaluta { get; set; }
        /// <summary>
        /// The service options that follow are text flags, each in its own column, so any
        /// combination can be set.
        /// </summary>
        public string ZwrPaletRop { get; set; }
        public string ZwrDokRod { get; set; }
        public string AwizacjaTelCall { get; set; }
        public string ZaladunekHlo { get; set; }
        public string RozladunekHun { get; set; }
        public string AwizacjaSmsIsms { get; set; }
        public string DorSobotaSat { get; set; }
        /// <summary>
        /// The pickup, delivery and return-delivery windows are each a pair of nullable DateTime
        /// values; nothing here requires the start to come before the end.
        /// </summary>
        public Nullable<System.DateTime> DataPodStart { get; set; }
        public Nullable<System.DateTime> DataPodKoniec { get; set; }
        public Nullable<System.DateTime> DataDorStart { get; set; }
        public Nullable<System.DateTime> DataDorKoniec { get; set; }
        public Nullable<System.DateTime> ZwrDataDorStart { get; set; }
        public Nullable<System.DateTime> ZwrDataDorKoniec { get; set; }
        public string RodzajZabezpieczenia { get; set; }
        /// <summary>
        /// The party ids are text stored apart from the party blocks above.
        /// </summary>
        public string IdPlatnika { get; set; }
        public string NadId { get; set; }
        public string RozId { get; set; }
        public string ZalId { get; set; }
        public string OdbId { get; set; }
        /// <summary>
        /// DorNd, DorFix and DorHmd are nullable shorts, unlike the text flags above.
        /// </summary>
        public Nullable<short> DorNd { get; set; }
        public Nullable<short> DorFix { get; set; }
        public Nullable<short> DorHmd { get; set; }
    }
}
