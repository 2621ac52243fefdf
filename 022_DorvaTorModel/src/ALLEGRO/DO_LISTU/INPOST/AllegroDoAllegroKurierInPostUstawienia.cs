/*
 * Holds the options for turning an Allegro transaction into an InPost courier shipment and reports
 * each change through INotifyPropertyChanged. Every setter compares the new value with the stored
 * one and returns early when they match, so only an actual change raises PropertyChanged with that
 * property's name. The constructor gives every option a fresh default, so a newly constructed
 * instance holds no null sub-settings object. GetNazwaPliku exposes the file name that
 * IUstawienieZapisywalneDoPliku callers read.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST
{
    [Serializable]
    public class AllegroDoAllegroKurierInPostUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        public static string NAZWA_PLIKU = "allegro_inpost_allegro_kurier.xml";

        /// <summary>
        /// The defaults are parameterless-constructed reference, insurance, weight and dimension
        /// settings, the currency "PLN" and dispatch NadanieWPaczkomacie. They pass through the
        /// setters, but no handler can be attached yet, so no event fires here.
        /// </summary>
        public AllegroDoAllegroKurierInPostUstawienia()
        {
            this.Referencja= new OpisUstawienia();
            this.Ubezpieczenie= new UbezpieczenieUstawienia();
            this.DomyslnaWaluta = "PLN";
            this.DomyslnySposobNadania = SposobNadaniaPrzesylki.NadanieWPaczkomacie;
            this.Waga = new WagaUstawienia();
            this.Wymiary= new WymiaryUstawienia();
        }
        private OpisUstawienia _referencja;
        public OpisUstawienia Referencja
        {
            get => _referencja;
            set
            {
                // object.Equals is true for the same reference or for two nulls and otherwise
                // defers to the type's own Equals, so assigning the instance already held raises
                // nothing.
                if (Equals(_referencja, value)) return;
                _referencja = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Referencja)));
            }
        }
        
        private UbezpieczenieUstawienia _ubezpieczenie;
        public UbezpieczenieUstawienia Ubezpieczenie
        {
            get => _ubezpieczenie;
            set
            {
                if (Equals(_ubezpieczenie, value)) return;
                _ubezpieczenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ubezpieczenie)));
            }
        }
        
       
        private WagaUstawienia _waga;
        public WagaUstawienia Waga
        {
            get => _waga;
            set
            {
                if (Equals(_waga, value)) return;
                _waga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
            }
        }
        
        
        private WymiaryUstawienia _wymiary;
        public WymiaryUstawienia Wymiary
        {
            get => _wymiary;
            set
            {
                if (Equals(_wymiary, value)) return;
                _wymiary = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wymiary)));
            }
        }
        
        private string _domyslnaWaluta;
        public string DomyslnaWaluta
        {
            get => _domyslnaWaluta;
            set
            {
                // string.Equals compares ordinally and treats two nulls as equal: setting "PLN"
                // over "PLN" raises nothing, while setting "EUR" raises one event named
                // DomyslnaWaluta.
                if (string.Equals(_domyslnaWaluta, value)) return;
                _domyslnaWaluta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaluta)));
            }
        }
        
        private SposobNadaniaPrzesylki _domyslnySposobNadania;
        public SposobNadaniaPrzesylki DomyslnySposobNadania
        {
            get => _domyslnySposobNadania;
            set
            {
                // Enum values compare by value, so reassigning the current dispatch method is
                // ignored.
                if (_domyslnySposobNadania == value) return;
                _domyslnySposobNadania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnySposobNadania)));
            }
        }


        /// <summary>
        /// Instance wrapper around the static NAZWA_PLIKU, so code working through the interface
        /// gets this class's file name.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// The event's backing field is excluded from serialization, so attached handlers are not
        /// written out with the settings, and a serializer that honours the attribute leaves the
        /// event null on restore.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call does nothing when no handler is attached.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }



}
