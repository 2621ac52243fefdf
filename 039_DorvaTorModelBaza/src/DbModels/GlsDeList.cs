/*
 * Holds one shipment record with four address blocks, prefixed Nad, Odb, Pod and Zwrot, that share
 * the same sixteen fields. These are followed by extra service fields, tracking values and package
 * counts. The service fields, TrackId and Location also appear with the same names and types in
 * GlsDePaczka. The same option can therefore be recorded on both objects, and nothing here keeps
 * them in step.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class GlsDeList
    {
        /// <summary>
        /// Id is a long, the same type as GlsDePaczka.IdList.
        /// </summary>
        public long Id { get; set; }
        public string NumerListu { get; set; }
        public string Referencje { get; set; }
        public string NrKlienta { get; set; }
        public DateTime? DataOdbioru { get; set; }
        /// <summary>
        /// Label size and format are nullable short codes, so null means no choice was stored,
        /// which is distinct from 0.
        /// </summary>
        public short? EtykietaWielkosc { get; set; }
        public short? EtykietaFormat { get; set; }
        #region Adresy
        // Nadawca
        public string NadNazwa1 { get; set; }
        public string NadNazwa2 { get; set; }
        public string NadNazwa3 { get; set; }
        public string NadUlica1 { get; set; }
        public string NadUlica2 { get; set; }
        public string NadBudynek1 { get; set; }
        public string NadBudynek2 { get; set; }
        public string NadKodKraju { get; set; }
        public string NadKodPoczt { get; set; }
        public string NadStan { get; set; }
        public string NadMiasto { get; set; }
        public string NadUwagi { get; set; }
        public string NadKontakt { get; set; }
        public string NadEmail { get; set; }
        public string NadTelefon { get; set; }
        public string NadTelefonGsm { get; set; }

        // Odbiorca
        public string OdbNazwa1 { get; set; }
        public string OdbNazwa2 { get; set; }
        public string OdbNazwa3 { get; set; }
        public string OdbUlica1 { get; set; }
        public string OdbUlica2 { get; set; }
        public string OdbBudynek1 { get; set; }
        public string OdbBudynek2 { get; set; }
        public string OdbKodKraju { get; set; }
        public string OdbKodPoczt { get; set; }
        public string OdbStan { get; set; }
        public string OdbMiasto { get; set; }
        public string OdbUwagi { get; set; }
        public string OdbKontakt { get; set; }
        public string OdbEmail { get; set; }
        public string OdbTelefon { get; set; }
        public string OdbTelefonGsm { get; set; }

        // Podmiot
        public string PodNazwa1 { get; set; }
        public string PodNazwa2 { get; set; }
        public string PodNazwa3 { get; set; }
        public string PodUlica1 { get; set; }
        public string PodUlica2 { get; set; }
        public string PodBudynek1 { get; set; }
        public string PodBudynek2 { get; set; }
        public string PodKodKraju { get; set; }
        public string PodKodPoczt { get; set; }
        public string PodStan { get; set; }
        public string PodMiasto { get; set; }
        public string PodUwagi { get; set; }
        public string PodKontakt { get; set; }
        public string PodEmail { get; set; }
        public string PodTelefon { get; set; }
        public string PodTelefonGsm { get; set; }

        // Zwrot
        public string ZwrotNazwa1 { get; set; }
        public string ZwrotNazwa2 { get; set; }
        public string ZwrotNazwa3 { get; set; }
        public string ZwrotUlica1 { get; set; }
        public string ZwrotUlica2 { get; set; }
        public string ZwrotBudynek1 { get; set; }
        public string ZwrotBudynek2 { get; set; }
        public string ZwrotKodKraju { get; set; }
        public string ZwrotKodPoczt { get; set; }
        public string ZwrotStan { get; set; }
        public string ZwrotMiasto { get; set; }
        public string ZwrotUwagi { get; set; }
        public string ZwrotKontakt { get; set; }
        public string ZwrotEmail { get; set; }
        public string ZwrotTelefon { get; set; }
        public string ZwrotTelefonGsm { get; set; }
        #endregion
        #region UslugaExtra
        // Pobranie
        public decimal? Pobranie { get; set; }
        public string PobranieRef { get; set; }
        // Dostawa do punktow sprzedarzy detalicznej
        public string DorSklepDirect { get; set; }
        public string DorParcelshop { get; set; }
        public string ParcelshopId { get; set; }
        // Ubezpieczenie
        public decimal? Ubezpieczenie { get; set; }
        // Dostawa gwarantowana 24h
        public string Guarante24 { get; set; }
        // Usluga FlexDelivery
        public string FlexDelivery { get; set; }
        // Zielona dostawa
        public string ThinkGreen { get; set; }
        // Zwrot dokumentow zakupu
        public string DocReturn { get; set; }
        // Zwrot pisemnego potwierdzenia dostawy
        public string Proof { get; set; }
        // Doprowadzenie na wskazany adres
        public string PrivateDelivery { get; set; }
        // Odbior przesylki spod wskazanego adresu odbiorcy
        public string ExWork { get; set; }
        // Dodatkowa wymiana opakowania
        public string Exchange { get; set; }
        #endregion
        // Sledzenie Przesylki
        public string TrackId { get; set; }
        public string Location { get; set; }
        // Handlowe
        public string Incoterm { get; set; }
        // Usluga Express i na czas
        public short? Express { get; set; }
        public string ExpressHour { get; set; }
        // Paczki
        public short? LiPaczek { get; set; }
        public short? LiPaczekZwrot { get; set; }

    }
}
