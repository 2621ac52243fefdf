/*
 * Stores the options for turning an Allegro transaction into an InPost mini-courier shipment, and
 * notifies listeners of each change through INotifyPropertyChanged. Every setter first compares
 * the incoming value with the stored one, and PropertyChanged is raised with the property's name
 * only when they differ. The constructor assigns a default to every option, so a constructed
 * instance starts with no null sub-settings. GetNazwaPliku returns the file name given to
 * IUstawienieZapisywalneDoPliku callers.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST
{
    [Serializable]
    public class AllegroDoAllegroMiniKurierInPostUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        public static string NAZWA_PLIKU = "allegro_inpost_allegro_mini_kurier.xml";

        /// <summary>
        /// The defaults are reference, insurance, weight and dimension settings built with their
        /// parameterless constructors, the currency "PLN" and dispatch NadanieWPaczkomacie. The
        /// assignments go through the setters, but nothing can have subscribed yet, so no event is
        /// raised.
        /// </summary>
        public AllegroDoAllegroMiniKurierInPostUstawienia()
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
                // The static object.Equals returns true for one shared reference or for two nulls
                // and otherwise calls the instance's Equals, so assigning the already stored
                // object is a no-op.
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
                // The comparison is ordinal, and two nulls count as equal: assigning "PLN" while
                // "PLN" is stored does nothing, while assigning "EUR" raises one DomyslnaWaluta
                // event.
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
                // Enum values compare by value, so assigning the current method again raises
                // nothing.
                if (_domyslnySposobNadania == value) return;
                _domyslnySposobNadania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnySposobNadania)));
            }
        }


        /// <summary>
        /// Returns the static NAZWA_PLIKU, giving interface-based callers this class's own file
        /// name.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// The attribute targets the compiler-generated backing field, so subscribers are not
        /// serialized along with the settings, and a serializer that honours the attribute restores
        /// the event as null.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// When no handler is attached, the null-conditional invoke does nothing.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }



}
