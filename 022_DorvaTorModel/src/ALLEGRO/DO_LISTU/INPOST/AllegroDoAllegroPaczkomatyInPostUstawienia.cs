/*
 * Holds the options for turning an Allegro transaction into an InPost shipment to a pickup point,
 * and reports changes through INotifyPropertyChanged. Every setter returns early when the new
 * value equals the stored one, so PropertyChanged fires only for an actual change and carries the
 * property's name. The constructor fills all options with defaults, including Gabaryt in place of
 * dimension settings, so a constructed instance has no null sub-settings. GetNazwaPliku supplies
 * the file name read through IUstawienieZapisywalneDoPliku.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST
{
    [Serializable]
    public class AllegroDoAllegroPaczkomatyInPostUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        public static string NAZWA_PLIKU = "allegro_inpost_allegro_paczkomaty.xml";

        /// <summary>
        /// The defaults are fresh reference, insurance, weight and gabaryt settings, the currency
        /// "PLN" and dispatch NadanieWPaczkomacie. Setter calls here raise nothing, since no
        /// handler can be attached during construction.
        /// </summary>
        public AllegroDoAllegroPaczkomatyInPostUstawienia()
        {
            this.Referencja= new OpisUstawienia();
            this.Ubezpieczenie= new UbezpieczenieUstawienia();
            this.DomyslnaWaluta = "PLN";
            this.DomyslnySposobNadania = SposobNadaniaPrzesylki.NadanieWPaczkomacie;
            this.Waga = new WagaUstawienia();
            this.Gabaryt= new GabarytUstawienia();
        }
        private OpisUstawienia _referencja;
        public OpisUstawienia Referencja
        {
            get => _referencja;
            set
            {
                // object.Equals treats one shared reference or two nulls as equal and otherwise
                // uses the type's Equals, so assigning the held instance again is ignored.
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
        
        
        private GabarytUstawienia _gabaryt;
        public GabarytUstawienia Gabaryt
        {
            get => _gabaryt;
            set
            {
                // GabarytService in the converter is built from this value, so replacing it
                // changes how the parcel template is chosen.
                if (Equals(_gabaryt, value)) return;
                _gabaryt = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Gabaryt)));
            }
        }
        
        private string _domyslnaWaluta;
        public string DomyslnaWaluta
        {
            get => _domyslnaWaluta;
            set
            {
                // The string comparison is ordinal and null-aware: "PLN" over "PLN" is ignored,
                // while "EUR" raises one DomyslnaWaluta notification.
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
                // Enum values compare by value, so reassigning the stored method is a no-op.
                if (_domyslnySposobNadania == value) return;
                _domyslnySposobNadania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnySposobNadania)));
            }
        }


        /// <summary>
        /// Returns the static NAZWA_PLIKU, so interface-based callers get this class's file name.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// The attribute applies to the generated backing field, keeping handlers out of the
        /// serialized settings, and it is left null when a serializer that honours the attribute
        /// restores the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional invoke is skipped when nothing has subscribed.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }



}
