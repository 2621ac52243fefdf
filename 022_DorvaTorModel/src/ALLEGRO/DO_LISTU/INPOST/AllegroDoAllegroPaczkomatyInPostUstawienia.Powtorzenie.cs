/*
 * Holds the editable settings for turning Allegro orders into InPost parcel-locker labels: size,
 * reference text, insurance, weight, currency and default way of sending. Each property raises
 * PropertyChanged only when its value actually changes, and the object is saved and loaded under
 * the file name returned by GetNazwaPliku. It has the same members and defaults as
 * AllegroDoPaczkomatyUstawienia and differs only in its file name.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST
{
    [Serializable]
    public class AllegroDoAllegroPaczkomatyInPostUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        private GabarytUstawienia _gabaryt;
        private OpisUstawienia _referencja;
        private UbezpieczenieUstawienia _ubezpieczenie;
        private WagaUstawienia _waga;
        private string _domyslnaWaluta;
        private SposobNadaniaPrzesylki _domyslnySposobNadania;
        /// <summary>
        /// Public, static and not readonly, so any code can change the file name for every instance
        /// at once; GetNazwaPliku reads it on each call.
        /// </summary>
        public static string NAZWA_PLIKU = "allegro_inpost_allegro_paczkomaty.xml";

        /// <summary>
        /// Defaults go through the property setters, so a new object starts with fresh
        /// sub-settings, currency PLN and sending from a parcel locker; no listener can be attached
        /// yet, so no event reaches anyone.
        /// </summary>
        public AllegroDoAllegroPaczkomatyInPostUstawienia()
        {
            Gabaryt = new GabarytUstawienia();
            Referencja = new OpisUstawienia();
            Ubezpieczenie = new UbezpieczenieUstawienia();
            DomyslnaWaluta = "PLN";
            DomyslnySposobNadania = SposobNadaniaPrzesylki.NadanieWPaczkomacie;
            Waga = new WagaUstawienia();
        }
        public GabarytUstawienia Gabaryt
        {
            get => _gabaryt;
            set
            {
                // The static object.Equals skips the event when both references are null or the
                // values compare equal, so assigning the same value twice notifies only once.
                if (Equals(_gabaryt, value)) return;
                _gabaryt = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Gabaryt)));
            }
        }
        public OpisUstawienia Referencja
        {
            get => _referencja;
            set
            {
                if (Equals(_referencja, value)) return;
                _referencja = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Referencja)));
            }
        }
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
        public string DomyslnaWaluta
        {
            get => _domyslnaWaluta;
            set
            {
                if (string.Equals(_domyslnaWaluta, value)) return;
                _domyslnaWaluta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaluta)));
            }
        }
        public SposobNadaniaPrzesylki DomyslnySposobNadania
        {
            get => _domyslnySposobNadania;
            set
            {
                if (_domyslnySposobNadania == value) return;
                _domyslnySposobNadania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnySposobNadania)));
            }
        }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// The event's backing field is excluded from serialization, so its subscribers are not
        /// written with the settings and a deserialized object starts with none.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
