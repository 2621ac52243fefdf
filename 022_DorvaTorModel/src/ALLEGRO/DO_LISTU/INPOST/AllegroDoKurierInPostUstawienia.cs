/*
 * Holds the user-editable defaults for turning Allegro transactions into InPost courier labels,
 * saved to the file named by NAZWA_PLIKU. Each setter stores a new value and raises
 * PropertyChanged only when the value differs from the current one, so bound views are not
 * notified for no-op assignments. The nested settings objects configure the reference, insurance,
 * weight and dimension services that the converter builds for each transaction.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST
{
    [Serializable]
    public class AllegroDoKurierInPostUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// This is a mutable static field, not a constant. GetNazwaPliku reads it at call time, so
        /// reassigning it changes the file name for every instance.
        /// </summary>
        public static string NAZWA_PLIKU = "allegro_inpost_kurier.xml";

        OpisUstawienia referencja;
        public OpisUstawienia Referencja
        {
            get { return referencja; }
            // Nested settings are compared with object.Equals, which uses the nested type's own
            // Equals if it overrides one and reference identity otherwise. Assigning a different
            // instance with equal contents may therefore still notify.
            set
            {
                if (!Equals(referencja, value))
                {
                    referencja = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Referencja)));
                }
            }
        }

        UbezpieczenieUstawienia ubezpieczenie;
        public UbezpieczenieUstawienia Ubezpieczenie
        {
            get { return ubezpieczenie; }
            set
            {
                if (!Equals(ubezpieczenie, value))
                {
                    ubezpieczenie = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ubezpieczenie)));
                }
            }
        }

        WagaUstawienia waga;
        public WagaUstawienia Waga
        {
            get { return waga; }
            set
            {
                if (!Equals(waga, value))
                {
                    waga = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
                }
            }
        }

        WymiaryUstawienia wymiary;
        public WymiaryUstawienia Wymiary
        {
            get { return wymiary; }
            set
            {
                if (!Equals(wymiary, value))
                {
                    wymiary = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wymiary)));
                }
            }
        }

        string domyslnaWaluta;
        public string DomyslnaWaluta
        {
            get { return domyslnaWaluta; }
            set
            {
                // string.Equals is an ordinal, case-sensitive comparison, so changing "pln" to
                // "PLN" raises a notification.
                if (!string.Equals(domyslnaWaluta, value))
                {
                    domyslnaWaluta = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaluta)));
                }
            }
        }

        SposobNadaniaPrzesylki domyslnySposobNadania;

        public SposobNadaniaPrzesylki DomyslnySposobNadania
        {
            get { return this.domyslnySposobNadania; }
            set
            {
                if (this.domyslnySposobNadania != value)
                {
                    this.domyslnySposobNadania = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnySposobNadania)));
                }
            }
        }
        UslugaInPostShipX domyslnySerwis;

        public UslugaInPostShipX DomyslnySerwis
        {
            get { return this.domyslnySerwis; }
            set
            {
                if (this.domyslnySerwis != value)
                {
                    this.domyslnySerwis = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnySerwis)));
                }
            }
        }

        bool zaznaczUslugeSms;
        /// <summary>
        /// Copied straight into the label's SMS service flag. Like ZaznaczUslugeEmail, it defaults
        /// to false because the constructor leaves it unset.
        /// </summary>
        public bool ZaznaczUslugeSms
        {
            get { return this.zaznaczUslugeSms; }
            set
            {
                if (this.zaznaczUslugeSms != value)
                {
                    this.zaznaczUslugeSms = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczUslugeSms)));
                }
            }
        }

        bool zaznaczUslugeEmail;
        public bool ZaznaczUslugeEmail
        {
            get { return this.zaznaczUslugeEmail; }
            set
            {
                if (this.zaznaczUslugeEmail != value)
                {
                    this.zaznaczUslugeEmail = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczUslugeEmail)));
                }
            }
        }

        /// <summary>
        /// After construction every nested section is non-null, the currency is "PLN" and the
        /// service is KurierStandard. DomyslnySposobNadania is assigned twice, and the later
        /// assignment wins, so a fresh instance starts with OdbiorPrzezKuriera.
        /// </summary>
        public AllegroDoKurierInPostUstawienia()
        {
            Referencja = new OpisUstawienia();
            Ubezpieczenie = new UbezpieczenieUstawienia();
            DomyslnaWaluta = "PLN";
            DomyslnySposobNadania = SposobNadaniaPrzesylki.NadanieWPaczkomacie;
            Waga = new WagaUstawienia();
            Wymiary = new WymiaryUstawienia();
            DomyslnySerwis = UslugaInPostShipX.KurierStandard;
            DomyslnySposobNadania = SposobNadaniaPrzesylki.OdbiorPrzezKuriera;
        }
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// The field-targeted NonSerialized keeps the event's delegate list, and with it any
        /// subscribers, out of the serialized state.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional invoke makes raising a no-op when nobody has subscribed. That
            // is the case during the constructor's assignments.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
