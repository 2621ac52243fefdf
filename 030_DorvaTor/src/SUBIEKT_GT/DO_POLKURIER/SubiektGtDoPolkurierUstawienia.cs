/*
 * Holds one set of shipment settings: lists of Subiekt GT attributes for description, insurance,
 * weight and package count, plus default package type and dimensions, pickup point, sending point,
 * own-dispatch flag and pickup hours. Every property setter stores the value and raises
 * PropertyChanged only when the value differs from the stored one. Data binding can therefore
 * follow edits, and the object can be serialized whole while its event subscribers are left out.
 * GetNazwaPliku exposes the file name under which the settings are kept.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.View.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.DO_POLKURIER
{
    [System.Serializable]
    public class SubiektGtDoPolkurierUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        private string _nazwaPliku;
        /// <summary>
        /// The constructor fills this list and the other attribute lists with empty lists, so a new
        /// object never holds null lists.
        /// </summary>
        private List<AtrybutSubiektGtBase> _opis;
        private List<AtrybutSubiektGtBase> _ubezpieczenie;
        private KodNazwa _typPrzesylki;
        private WyborAtrybutuSubiektGtUstawienia _punktOdbioru;
        private string _punktNadawczy;
        private List<AtrybutSubiektGtBase> _waga;
        private List<AtrybutSubiektGtBase> _liczbaPaczek;
        private TypPaczkiPolkurier _domyslnyTypPaczki;
        private WymiaryCalkowitae _domyslneWymiary;
        private bool _czyNadanieWlasne;
        /// <summary>
        /// Pickup hours are kept as plain text and are not parsed or range-checked anywhere in this
        /// class.
        /// </summary>
        private string _godzinaPodjeciaOd;
        private string _godzinaPodjeciaDo;

        /// <summary>
        /// Assignments go through the setters, so they raise PropertyChanged, but no handler can be
        /// attached yet; binary deserialization does not run this constructor, so these defaults
        /// apply only to newly created objects.
        /// </summary>
        public SubiektGtDoPolkurierUstawienia()
        {
            Opis = new List<AtrybutSubiektGtBase>();
            Waga = new List<AtrybutSubiektGtBase>();
            LiczbaPaczek = new List<AtrybutSubiektGtBase>();
            DomyslneWymiary = new WymiaryCalkowitae();
            Ubezpieczenie = new List<AtrybutSubiektGtBase>();
            TypPrzesylki = PolkurierHelpers.GetDomyslnyTypPrzesylki();
            PunktOdbioru = new WyborAtrybutuSubiektGtUstawienia();

            CzyNadanieWlasne = true;
            // Default pickup window is 08:00 to 16:00.
            GodzinaPodjeciaOd = "08:00";
            GodzinaPodjeciaDo = "16:00";
        }

        public string NazwaPliku
        {
            get => _nazwaPliku;
            set
            {
                // string.Equals is ordinal and case-sensitive and treats two nulls as equal, so
                // re-setting the same text or null raises nothing.
                if (string.Equals(_nazwaPliku, value))
                    return;
                _nazwaPliku = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaPliku)));
            }
        }
        public List<AtrybutSubiektGtBase> Opis
        {
            get => _opis;
            set
            {
                // List<T> does not override Equals, so this compares references: assigning a new
                // list with identical items still notifies, while adding to or removing from the
                // current list raises no event at all.
                if (Equals(_opis, value))
                    return;
                _opis = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opis)));
            }
        }
        public List<AtrybutSubiektGtBase> Ubezpieczenie
        {
            get => _ubezpieczenie;
            set
            {
                if (Equals(_ubezpieczenie, value))
                    return;
                _ubezpieczenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ubezpieczenie)));
            }
        }
        public KodNazwa TypPrzesylki
        {
            get => _typPrzesylki;
            set
            {
                // The static Equals handles nulls on either side and uses KodNazwa's own Equals if
                // it overrides one, otherwise reference identity.
                if (Equals(_typPrzesylki, value))
                    return;
                _typPrzesylki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypPrzesylki)));
            }
        }
        public WyborAtrybutuSubiektGtUstawienia PunktOdbioru
        {
            get => _punktOdbioru;
            set
            {
                if (Equals(_punktOdbioru, value))
                    return;
                _punktOdbioru = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktOdbioru)));
            }
        }
        public string PunktNadawczy
        {
            get => _punktNadawczy;
            set
            {
                if (string.Equals(_punktNadawczy, value))
                    return;
                _punktNadawczy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktNadawczy)));
            }
        }
        public List<AtrybutSubiektGtBase> Waga
        {
            get => _waga;
            set
            {
                if (Equals(_waga, value))
                    return;
                _waga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
            }
        }
        public List<AtrybutSubiektGtBase> LiczbaPaczek
        {
            get => _liczbaPaczek;
            set
            {
                if (Equals(_liczbaPaczek, value))
                    return;
                _liczbaPaczek = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaPaczek)));
            }
        }        
        public TypPaczkiPolkurier DomyslnyTypPaczki
        {
            get => _domyslnyTypPaczki;
            set
            {
                // Compared with == because this value is never null-checked through object.Equals
                // like the reference-typed properties above.
                if (_domyslnyTypPaczki == value)
                    return;
                _domyslnyTypPaczki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyTypPaczki)));
            }
        }
        public WymiaryCalkowitae DomyslneWymiary
        {
            get => _domyslneWymiary;
            set
            {
                if (Equals(_domyslneWymiary, value))
                    return;
                _domyslneWymiary = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslneWymiary)));
            }
        }
        public bool CzyNadanieWlasne
        {
            get => _czyNadanieWlasne;
            set
            {
                if (_czyNadanieWlasne == value)
                    return;
                _czyNadanieWlasne = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyNadanieWlasne)));
            }
        }
        public string GodzinaPodjeciaOd
        {
            get => _godzinaPodjeciaOd;
            set
            {
                if (string.Equals(_godzinaPodjeciaOd, value))
                    return;
                _godzinaPodjeciaOd = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GodzinaPodjeciaOd)));
            }
        }
        public string GodzinaPodjeciaDo
        {
            get => _godzinaPodjeciaDo;
            set
            {
                if (string.Equals(_godzinaPodjeciaDo, value))
                    return;
                _godzinaPodjeciaDo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GodzinaPodjeciaDo)));
            }
        }

        /// <summary>
        /// Returns the same value as NazwaPliku, so it stays null until a name is set.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NazwaPliku;
        }

        /// <summary>
        /// The field: target puts NonSerialized on the event's backing field, so subscribers such
        /// as bound views are not written out with the settings and the event starts empty after
        /// deserialization.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means an unsubscribe on another thread between
            // the null check and the call cannot turn it into a null invocation.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
