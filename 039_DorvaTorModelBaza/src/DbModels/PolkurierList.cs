/*
 * Holds one shipment built from code/name pairs for type, carrier and service, followed by sender
 * and recipient blocks of eleven string fields each, payment options, a pickup window and the
 * resulting prices. It has no behaviour; every member is an auto-property.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class PolkurierList
    {
        /// <summary>
        /// Id is a long, matching PolkurierPaczka.IdList.
        /// </summary>
        public long Id { get; set; }
        public string TypKod { get; set; }
        public string TypNazwa { get; set; }
        public string PrzewoznikKod { get; set; }
        public string PrzewoznikNazwa { get; set; }
        public string UslugaKod { get; set; }
        public string UslugaNazwa { get; set; }
        public string Opis { get; set; }
        public string NadFirma { get; set; }
        public string NadOsoba { get; set; }
        public string NadTelefon { get; set; }
        public string NadEmail { get; set; }
        public string NadKraj { get; set; }
        public string NadKodPocztowy { get; set; }
        public string NadMiasto { get; set; }
        public string NadUlica { get; set; }
        public string NadDom { get; set; }
        public string NadLokal { get; set; }
        public string NadPunkt { get; set; }
        public string OdbFirma { get; set; }
        public string OdbOsoba { get; set; }
        public string OdbTelefon { get; set; }
        public string OdbEmail { get; set; }
        public string OdbKraj { get; set; }
        public string OdbKodPocztowy { get; set; }
        public string OdbMiasto { get; set; }
        public string OdbUlica { get; set; }
        public string OdbDom { get; set; }
        public string OdbLokal { get; set; }
        public string OdbPunkt { get; set; }
        /// <summary>
        /// Pobranie and Ubezpieczenie are non-nullable decimals, so a missing amount reads as 0,
        /// unlike PobranieTyp and PobranieZwrot, which may be null.
        /// </summary>
        public decimal Pobranie { get; set; }
        public Nullable<short> PobranieTyp { get; set; }
        public string PobranieKonto { get; set; }
        public Nullable<short> PobranieZwrot { get; set; }
        public decimal Ubezpieczenie { get; set; }
        public string Rod { get; set; }
        public string CourierLabel { get; set; }
        public string Weekend { get; set; }
        public string NadanieWlasne { get; set; }
        /// <summary>
        /// PodjecieData is a nullable date, while the pickup hours are text, so the type does not
        /// validate the window as a time range.
        /// </summary>
        public Nullable<System.DateTime> PodjecieData { get; set; }
        public string PodjecieGodzOd { get; set; }
        public string PodjecieGodzDo { get; set; }
        /// <summary>
        /// The net and gross prices are nullable and independent; neither is computed from the
        /// other here.
        /// </summary>
        public Nullable<decimal> CenaNetto { get; set; }
        public Nullable<decimal> CenaBrutto { get; set; }
        public string UrlTracking { get; set; }
        public string NrZamowienia { get; set; }
    }
}
