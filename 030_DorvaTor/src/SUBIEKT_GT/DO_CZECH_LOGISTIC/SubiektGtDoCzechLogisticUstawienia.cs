/*
 * Holds a settings object made of ten lists of AtrybutSubiektGtBase items, one
 * TypPaczkiCzechLogistic value and a file name, to be saved to a file and bound to a view. Every
 * property setter first compares the new value with the stored one and raises PropertyChanged only
 * when it differs, so listeners hear only real replacements. The file name is left out of the XML
 * form. Callers therefore set it themselves, and GetNazwaPliku refuses to return it while it is
 * blank.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_CZECH_LOGISTIC
{
    /// <summary>
    /// Marks the type for formatter serialization; the event's backing field is excluded further
    /// down so that listeners are not serialized with it.
    /// </summary>
    [System.Serializable]
    public class SubiektGtDoCzechLogisticUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// Settings file name. It is not part of the XML, so it stays null after deserialization
        /// until a caller assigns it.
        /// </summary>
        private string _nazwaPliku;
        private List<AtrybutSubiektGtBase> _numerZbioru;
        private List<AtrybutSubiektGtBase> _numerReferencyjny;
        private List<AtrybutSubiektGtBase> _numerZewnetrzny;
        private List<AtrybutSubiektGtBase> _numerWz;
        private List<AtrybutSubiektGtBase> _ubezpieczenie;
        /// <summary>
        /// Package type; unlike the other settings this is a single enum value, not a list.
        /// </summary>
        private TypPaczkiCzechLogistic _typPaczki;
        private List<AtrybutSubiektGtBase> _waga;
        private List<AtrybutSubiektGtBase> _idPunktuNadania;
        private List<AtrybutSubiektGtBase> _idBiuraOdbioru;
        private List<AtrybutSubiektGtBase> _idPunktuGeis;
        private List<AtrybutSubiektGtBase> _liczbaPaczek;

        /// <summary>
        /// Every list starts empty rather than null, so code can add items without null checks.
        /// XmlSerializer also needs this public parameterless constructor.
        /// </summary>
        public SubiektGtDoCzechLogisticUstawienia()
        {
            NumerZbioru = new List<AtrybutSubiektGtBase>();
            NumerReferencyjny = new List<AtrybutSubiektGtBase>();
            NumerZewnetrzny = new List<AtrybutSubiektGtBase>();
            NumerWZ = new List<AtrybutSubiektGtBase>();
            Ubezpieczenie = new List<AtrybutSubiektGtBase>();
            // Goes through the property setter, so it fires PropertyChanged only if Ignorowany
            // differs from the field's default value.
            TypPaczki = TypPaczkiCzechLogistic.Ignorowany;
            Waga = new List<AtrybutSubiektGtBase>();
            IdPunktuNadania = new List<AtrybutSubiektGtBase>();
            IdBiuraOdbioru = new List<AtrybutSubiektGtBase>();
            IdPunktuGeis = new List<AtrybutSubiektGtBase>();
            LiczbaPaczek = new List<AtrybutSubiektGtBase>();
        }

        /// <summary>
        /// XmlIgnore keeps the name out of the saved XML, so the file does not record its own name.
        /// </summary>
        [XmlIgnore]
        public string NazwaPliku
        {
            get => _nazwaPliku;
            set
            {
                // An ordinal comparison in which null equals null, so assigning null twice, or the
                // same text again, raises no event.
                if (string.Equals(_nazwaPliku, value)) return;
                _nazwaPliku = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaPliku)));
            }
        }

        public List<AtrybutSubiektGtBase> NumerZbioru
        {
            get => _numerZbioru;
            set
            {
                // Equals(object, object) compares list references here. Assigning the same
                // instance is ignored, a different list with identical items still raises the
                // event, and Add or Remove on the current list raises nothing.
                if (Equals(_numerZbioru, value)) return;
                _numerZbioru = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerZbioru)));
            }
        }

        public List<AtrybutSubiektGtBase> NumerReferencyjny
        {
            get => _numerReferencyjny;
            set
            {
                if (Equals(_numerReferencyjny, value)) return;
                _numerReferencyjny = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerReferencyjny)));
            }
        }

        public List<AtrybutSubiektGtBase> NumerZewnetrzny
        {
            get => _numerZewnetrzny;
            set
            {
                if (Equals(_numerZewnetrzny, value)) return;
                _numerZewnetrzny = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerZewnetrzny)));
            }
        }

        public List<AtrybutSubiektGtBase> NumerWZ
        {
            get => _numerWz;
            set
            {
                if (Equals(_numerWz, value)) return;
                _numerWz = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerWZ)));
            }
        }

        public List<AtrybutSubiektGtBase> Ubezpieczenie
        {
            get => _ubezpieczenie;
            set
            {
                if (Equals(_ubezpieczenie, value)) return;
                _ubezpieczenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ubezpieczenie)));
            }
        }

        public TypPaczkiCzechLogistic TypPaczki
        {
            get => _typPaczki;
            set
            {
                // The enum is compared by value, so setting the value it already has does not
                // notify.
                if (_typPaczki == value) return;
                _typPaczki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypPaczki)));
            }
        }

        public List<AtrybutSubiektGtBase> Waga
        {
            get => _waga;
            set
            {
                if (Equals(_waga, value)) return;
                _waga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
            }
        }

        public List<AtrybutSubiektGtBase> IdPunktuNadania
        {
            get => _idPunktuNadania;
            set
            {
                if (Equals(_idPunktuNadania, value)) return;
                _idPunktuNadania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdPunktuNadania)));
            }
        }

        public List<AtrybutSubiektGtBase> IdBiuraOdbioru
        {
            get => _idBiuraOdbioru;
            set
            {
                if (Equals(_idBiuraOdbioru, value)) return;
                _idBiuraOdbioru = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdBiuraOdbioru)));
            }
        }

        public List<AtrybutSubiektGtBase> IdPunktuGeis
        {
            get => _idPunktuGeis;
            set
            {
                if (Equals(_idPunktuGeis, value)) return;
                _idPunktuGeis = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdPunktuGeis)));
            }
        }

        public List<AtrybutSubiektGtBase> LiczbaPaczek
        {
            get => _liczbaPaczek;
            set
            {
                if (Equals(_liczbaPaczek, value)) return;
                _liczbaPaczek = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaPaczek)));
            }
        }

        /// <summary>
        /// Returns the settings file name, or throws a plain System.Exception when it is null,
        /// empty or whitespace only, such as "   ".
        /// </summary>
        public string GetNazwaPliku()
        {
            if (string.IsNullOrWhiteSpace(NazwaPliku))
            {
                throw new System.Exception("Brak uzupełnionej nazwy pliku ustawień Subiekt gt - Czewch Logistic");
            }
            return NazwaPliku;
        }

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field behind the
        /// event, so subscribed objects are not serialized.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local means a subscriber that detaches between the null
            // check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
