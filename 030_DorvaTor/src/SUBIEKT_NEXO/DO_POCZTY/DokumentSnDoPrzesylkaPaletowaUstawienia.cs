/*
 * Holds a set of options that are kept between runs in a file named by NAZWA_PLIKU and are exposed
 * for editing through INotifyPropertyChanged. Every property setter compares the incoming value
 * with the stored one and raises PropertyChanged only when they differ, so assigning the same
 * value twice notifies once. The constructor creates each nested settings object and seeds a few
 * defaults. The event's backing field is excluded from serialization, so subscribers are not
 * written out with the data.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    [Serializable]
    public class DokumentSnDoPrzesylkaPaletowaUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// GetNazwaPliku returns this same name and the view model passes it when loading, so
        /// changing it points both to another file.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_nexo_poczta_przesylka_paletowa_ustawienia.xml";

        private OpisNexoUstawienia _opis;
        private OpisNexoUstawienia _opisZawartosci;
        private WagaNexoUstawienia _waga;
        private bool _nieUstawiajMasy;
        private bool _ustawiajDateZaladunkuDzisiaj;
        private bool _nieUstawiajWartosci;
        private UbezpieczenieNexoUstawienia _wartosc;
        private RodzajPaletyType _domyslnyRodzajPalety;
        private WymiaryNexoUstawienia _wymiary;
        private string _numerKontaBankowego;
        private bool _sprawdzanieZawartosciPrzezOdbiorce;
        private OpisNexoUstawienia _tytulPobrania;
        private string _domyslnePowiadomienieNadawcy;
        private ESposobPowiadomieniaType _domyslnePowiadomienieOdbiorcy;
        private bool _domyslnePowiadomienieOdbiorcyAktywne;
        private bool _wstawiajTelefonGsmDoPolaTelefon;
        private bool _wstawiajTelefonDoPolaTelefonGsm;

        /// <summary>
        /// Nested objects are created here so a freshly constructed instance never starts with a
        /// null Opis, OpisZawartosci, Waga, Wartosc, Wymiary or TytulPobrania. The untouched fields
        /// keep their type defaults: false for the flags, null for the strings and the zero value
        /// for DomyslnePowiadomienieOdbiorcy. The assignments go through the setters, but nothing
        /// can have subscribed to PropertyChanged yet, so no event is observed.
        /// </summary>
        public DokumentSnDoPrzesylkaPaletowaUstawienia()
        {
            Opis = new OpisNexoUstawienia();
            OpisZawartosci = new OpisNexoUstawienia();
            Waga = new WagaNexoUstawienia();
            Wartosc = new UbezpieczenieNexoUstawienia();
            NieUstawiajWartosci = true;
            DomyslnyRodzajPalety = RodzajPaletyType.INNA;
            UstawiajDateZaladunkuDzisiaj = true;
            Wymiary = new WymiaryNexoUstawienia();
            TytulPobrania = new OpisNexoUstawienia();
        }

        public OpisNexoUstawienia Opis
        {
            get => _opis;
            set
            {
                // object.Equals compares references unless OpisNexoUstawienia overrides Equals. A
                // different instance with identical contents therefore still raises the event,
                // while editing members of the current instance does not raise a change of Opis at
                // all.
                if (Equals(_opis, value)) return;
                _opis = value;
                OnPropertyChanged(nameof(Opis));
            }
        }

        public OpisNexoUstawienia OpisZawartosci
        {
            get => _opisZawartosci;
            set
            {
                if (Equals(_opisZawartosci, value)) return;
                _opisZawartosci = value;
                OnPropertyChanged(nameof(OpisZawartosci));
            }
        }

        public WagaNexoUstawienia Waga
        {
            get => _waga;
            set
            {
                if (Equals(_waga, value)) return;
                _waga = value;
                OnPropertyChanged(nameof(Waga));
            }
        }

        public bool NieUstawiajMasy
        {
            get => _nieUstawiajMasy;
            set
            {
                // Plain value comparison, so only an actual flip between true and false notifies.
                if (_nieUstawiajMasy == value) return;
                _nieUstawiajMasy = value;
                OnPropertyChanged(nameof(NieUstawiajMasy));
            }
        }

        public bool UstawiajDateZaladunkuDzisiaj
        {
            get => _ustawiajDateZaladunkuDzisiaj;
            set
            {
                if (_ustawiajDateZaladunkuDzisiaj == value) return;
                _ustawiajDateZaladunkuDzisiaj = value;
                OnPropertyChanged(nameof(UstawiajDateZaladunkuDzisiaj));
            }
        }

        public bool NieUstawiajWartosci
        {
            get => _nieUstawiajWartosci;
            set
            {
                if (_nieUstawiajWartosci == value) return;
                _nieUstawiajWartosci = value;
                OnPropertyChanged(nameof(NieUstawiajWartosci));
            }
        }

        public UbezpieczenieNexoUstawienia Wartosc
        {
            get => _wartosc;
            set
            {
                if (Equals(_wartosc, value)) return;
                _wartosc = value;
                OnPropertyChanged(nameof(Wartosc));
            }
        }

        public RodzajPaletyType DomyslnyRodzajPalety
        {
            get => _domyslnyRodzajPalety;
            set
            {
                if (_domyslnyRodzajPalety == value) return;
                _domyslnyRodzajPalety = value;
                OnPropertyChanged(nameof(DomyslnyRodzajPalety));
            }
        }

        public WymiaryNexoUstawienia Wymiary
        {
            get => _wymiary;
            set
            {
                if (Equals(_wymiary, value)) return;
                _wymiary = value;
                OnPropertyChanged(nameof(Wymiary));
            }
        }

        public string NumerKontaBankowego
        {
            get => _numerKontaBankowego;
            set
            {
                // Ordinal comparison is case-sensitive, so a change of letter case alone notifies.
                // Null equals null, but null and an empty string count as different.
                if (string.Equals(_numerKontaBankowego, value, StringComparison.Ordinal)) return;
                _numerKontaBankowego = value;
                OnPropertyChanged(nameof(NumerKontaBankowego));
            }
        }

        public bool SprawdzanieZawartosciPrzezOdbiorce
        {
            get => _sprawdzanieZawartosciPrzezOdbiorce;
            set
            {
                if (_sprawdzanieZawartosciPrzezOdbiorce == value) return;
                _sprawdzanieZawartosciPrzezOdbiorce = value;
                OnPropertyChanged(nameof(SprawdzanieZawartosciPrzezOdbiorce));
            }
        }

        public OpisNexoUstawienia TytulPobrania
        {
            get => _tytulPobrania;
            set
            {
                if (Equals(_tytulPobrania, value)) return;
                _tytulPobrania = value;
                OnPropertyChanged(nameof(TytulPobrania));
            }
        }

        public string DomyslnePowiadomienieNadawcy
        {
            get => _domyslnePowiadomienieNadawcy;
            set
            {
                if (string.Equals(_domyslnePowiadomienieNadawcy, value, StringComparison.Ordinal)) return;
                _domyslnePowiadomienieNadawcy = value;
                OnPropertyChanged(nameof(DomyslnePowiadomienieNadawcy));
            }
        }

        public ESposobPowiadomieniaType DomyslnePowiadomienieOdbiorcy
        {
            get => _domyslnePowiadomienieOdbiorcy;
            set
            {
                if (_domyslnePowiadomienieOdbiorcy == value) return;
                _domyslnePowiadomienieOdbiorcy = value;
                OnPropertyChanged(nameof(DomyslnePowiadomienieOdbiorcy));
            }
        }

        public bool DomyslnePowiadomienieOdbiorcyAktywne
        {
            get => _domyslnePowiadomienieOdbiorcyAktywne;
            set
            {
                if (_domyslnePowiadomienieOdbiorcyAktywne == value) return;
                _domyslnePowiadomienieOdbiorcyAktywne = value;
                OnPropertyChanged(nameof(DomyslnePowiadomienieOdbiorcyAktywne));
            }
        }

        public bool WstawiajTelefonGsmDoPolaTelefon
        {
            get => _wstawiajTelefonGsmDoPolaTelefon;
            set
            {
                if (_wstawiajTelefonGsmDoPolaTelefon == value) return;
                _wstawiajTelefonGsmDoPolaTelefon = value;
                OnPropertyChanged(nameof(WstawiajTelefonGsmDoPolaTelefon));
            }
        }

        public bool WstawiajTelefonDoPolaTelefonGsm
        {
            get => _wstawiajTelefonDoPolaTelefonGsm;
            set
            {
                if (_wstawiajTelefonDoPolaTelefonGsm == value) return;
                _wstawiajTelefonDoPolaTelefonGsm = value;
                OnPropertyChanged(nameof(WstawiajTelefonDoPolaTelefonGsm));
            }
        }

        /// <summary>
        /// Returns the static NAZWA_PLIKU, so every instance reports the same file name, including
        /// any value assigned to that field at run time.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// The attribute targets the compiler-generated delegate field, so formatters that honour
        /// [Serializable] skip the subscribed handlers instead of trying to serialize them along
        /// with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Wraps the name in event args; the setters pass nameof, so a renamed property keeps a
        /// matching notification.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is read once into a local, so a handler unsubscribed between the null
            // check and the call cannot cause a NullReferenceException.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
