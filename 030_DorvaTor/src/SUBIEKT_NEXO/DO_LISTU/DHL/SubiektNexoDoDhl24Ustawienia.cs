/*
 * A serializable set of conversion defaults with no logic. The constructor fills all five nested
 * settings, so fresh settings can be bound and edited at once. The change event is kept out of
 * serialization.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.DHL
{
    /// <summary>
    /// Settings of a Subiekt nexo document's conversion to a DHL24 list (SubiektNexoDoDhl24): the
    /// pickup window, the default service, parcel type and count, and the texts, weight, dimensions
    /// and insurance.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoDhl24Ustawienia : INotifyPropertyChanged
    {
        public SubiektNexoDoDhl24Ustawienia()
        {
            // Starts at one parcel rather than the int default of zero, so a fresh profile does
            // not propose zero parcels.
            DomyslnaLiczbaOpakowan = 1;
            Komentarz = new OpisNexoUstawienia();
            Zawartosc = new OpisNexoUstawienia();
            Ubezpieczenie = new UbezpieczenieNexoUstawienia();
            Waga = new WagaNexoUstawienia();
            Wymiary = new WymiaryNexoUstawienia();
        }

        /// <summary>
        /// The country code, pickup window, service type, parcel type and the flags are not set in
        /// the constructor. They keep their type defaults: null strings, the zero value of each
        /// enum, and false.
        /// </summary>
        public string DomyslnyKodKraju { get; set; }

        public string PoczatekZakresuOdbioru { get; set; }

        public string KoniecZakresuOdbioru { get; set; }

        public TypUslugiDhl24 DomyslnyTypUslugi { get; set; }

        public TypPaczkiDhl24 DomyslnyTypPaczki { get; set; }

        public int DomyslnaLiczbaOpakowan { get; set; }

        public bool DomyslnyNiestandard { get; set; }

        public bool PotwierdzeniePrzyDoreczeniu { get; set; }

        public bool InformacjaPrzedDoreczeniem { get; set; }

        public bool Preawizacja { get; set; }

        public OpisNexoUstawienia Komentarz { get; set; }

        public OpisNexoUstawienia Zawartosc { get; set; }

        public UbezpieczenieNexoUstawienia Ubezpieczenie { get; set; }

        public WagaNexoUstawienia Waga { get; set; }

        public WymiaryNexoUstawienia Wymiary { get; set; }

        /// <summary>
        /// The field-targeted attribute keeps the event's delegate, and with it any subscriber, out
        /// of binary serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
