/*
 * Holds the options for turning WfMag documents into PWR parcels and, unlike the other settings
 * classes above, saves and loads itself. Zapisz hands the whole object to Serializacja under a
 * private file name in the settings location. Odczytaj reads it back and falls back to a new
 * default instance when the read yields null. Each setter stores its value and raises
 * PropertyChanged only when object.Equals reports a change. Flags and their paired values
 * (patterns, fixed ids, default amount) are stored independently, with no check tying them
 * together.
 */
namespace DorvaTor.WFMAG.DO_PWR
{
    using System;
    using System.ComponentModel;
    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;

    /// <summary>
    /// Settings of WfMagDoPWRUstawienia, kept in their own file.
    /// </summary>
    [Serializable]
    public class WfMagDoPWRUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// A private const, so the name is fixed at compile time and used only by Zapisz and
        /// Odczytaj. The class neither implements IUstawienieZapisywalneDoPliku nor exposes
        /// GetNazwaPliku.
        /// </summary>
        private const string NAZWA_PLIKU = "wf_mag_do_pwrustawienia.xml";

        private bool _czyMoznaNadacZwrot;
        private bool _czyUbezpieczenie;
        private bool _dodajNumerDokumentuDoOpisu;
        /// <summary>
        /// Unlike the int defaults in WfMagDoAllegroValrovia48Ustawienia, this default amount is a
        /// decimal, so fractional values are kept exactly.
        /// </summary>
        private decimal _domyslnaWartosc;
        /// <summary>
        /// Both enum fields start at their type's underlying value 0. This is also what the
        /// fallback instance from Odczytaj carries.
        /// </summary>
        private global::DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS.AdresDoZwrotuPWR _domyslnyAdresDoZwrotu;
        private global::DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS.TypPaczkiPWR _domyslnyTypPaczki;
        private bool _idPlatnosciZNrZamKlienta;
        private bool _idPlatnosciZUwag;
        /// <summary>
        /// Patterns are stored as raw strings. This class never compiles or validates them.
        /// </summary>
        private string _idPlatnosciZUwagRegEx;
        private bool _idUzytkownikaStale;
        /// <summary>
        /// A fixed identifier used together with IdUzytkownikaStale. It is kept and saved even
        /// while that switch is false.
        /// </summary>
        private string _idUzytkownikaStaleWartosc;
        private bool _idUzytkownikaZUwag;
        private string _idUzytkownikaZUwagRegEx;
        private bool _kodPoperZAdresuDostawy;
        private string _kodPoperZAdresuDostawyRegex;
        private string _stalyOpis;
        private bool _wartoscZWartosciDokumentu;
        private bool _wstawiajDomyslnaWartosc;

        public bool CzyMoznaNadacZwrot
        {
            get { return _czyMoznaNadacZwrot; }
            set
            {
                if (Equals(_czyMoznaNadacZwrot, value)) return;
                _czyMoznaNadacZwrot = value;
                OnPropertyChanged(nameof(CzyMoznaNadacZwrot));
            }
        }

        public bool CzyUbezpieczenie
        {
            get { return _czyUbezpieczenie; }
            set
            {
                if (Equals(_czyUbezpieczenie, value)) return;
                _czyUbezpieczenie = value;
                OnPropertyChanged(nameof(CzyUbezpieczenie));
            }
        }

        public bool DodajNumerDokumentuDoOpisu
        {
            get { return _dodajNumerDokumentuDoOpisu; }
            set
            {
                if (Equals(_dodajNumerDokumentuDoOpisu, value)) return;
                _dodajNumerDokumentuDoOpisu = value;
                OnPropertyChanged(nameof(DodajNumerDokumentuDoOpisu));
            }
        }

        public decimal DomyslnaWartosc
        {
            get { return _domyslnaWartosc; }
            set
            {
                // decimal.Equals ignores scale. With 10m stored, assigning 10.0m returns early,
                // raises nothing and leaves 10m in the field.
                if (Equals(_domyslnaWartosc, value)) return;
                _domyslnaWartosc = value;
                OnPropertyChanged(nameof(DomyslnaWartosc));
            }
        }

        public global::DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS.AdresDoZwrotuPWR DomyslnyAdresDoZwrotu
        {
            get { return _domyslnyAdresDoZwrotu; }
            set
            {
                if (Equals(_domyslnyAdresDoZwrotu, value)) return;
                _domyslnyAdresDoZwrotu = value;
                OnPropertyChanged(nameof(DomyslnyAdresDoZwrotu));
            }
        }

        public global::DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS.TypPaczkiPWR DomyslnyTypPaczki
        {
            get { return _domyslnyTypPaczki; }
            set
            {
                if (Equals(_domyslnyTypPaczki, value)) return;
                _domyslnyTypPaczki = value;
                OnPropertyChanged(nameof(DomyslnyTypPaczki));
            }
        }

        public bool IdPlatnosciZNrZamKlienta
        {
            get { return _idPlatnosciZNrZamKlienta; }
            set
            {
                if (Equals(_idPlatnosciZNrZamKlienta, value)) return;
                _idPlatnosciZNrZamKlienta = value;
                OnPropertyChanged(nameof(IdPlatnosciZNrZamKlienta));
            }
        }

        public bool IdPlatnosciZUwag
        {
            get { return _idPlatnosciZUwag; }
            set
            {
                if (Equals(_idPlatnosciZUwag, value)) return;
                _idPlatnosciZUwag = value;
                OnPropertyChanged(nameof(IdPlatnosciZUwag));
            }
        }

        public string IdPlatnosciZUwagRegEx
        {
            get { return _idPlatnosciZUwagRegEx; }
            set
            {
                if (Equals(_idPlatnosciZUwagRegEx, value)) return;
                _idPlatnosciZUwagRegEx = value;
                OnPropertyChanged(nameof(IdPlatnosciZUwagRegEx));
            }
        }

        public bool IdUzytkownikaStale
        {
            get { return _idUzytkownikaStale; }
            set
            {
                if (Equals(_idUzytkownikaStale, value)) return;
                _idUzytkownikaStale = value;
                OnPropertyChanged(nameof(IdUzytkownikaStale));
            }
        }

        public string IdUzytkownikaStaleWartosc
        {
            get { return _idUzytkownikaStaleWartosc; }
            set
            {
                if (Equals(_idUzytkownikaStaleWartosc, value)) return;
                _idUzytkownikaStaleWartosc = value;
                OnPropertyChanged(nameof(IdUzytkownikaStaleWartosc));
            }
        }

        public bool IdUzytkownikaZUwag
        {
            get { return _idUzytkownikaZUwag; }
            set
            {
                if (Equals(_idUzytkownikaZUwag, value)) return;
                _idUzytkownikaZUwag = value;
                OnPropertyChanged(nameof(IdUzytkownikaZUwag));
            }
        }

        public string IdUzytkownikaZUwagRegEx
        {
            get { return _idUzytkownikaZUwagRegEx; }
            set
            {
                if (Equals(_idUzytkownikaZUwagRegEx, value)) return;
                _idUzytkownikaZUwagRegEx = value;
                OnPropertyChanged(nameof(IdUzytkownikaZUwagRegEx));
            }
        }

        public bool KodPoperZAdresuDostawy
        {
            get { return _kodPoperZAdresuDostawy; }
            set
            {
                if (Equals(_kodPoperZAdresuDostawy, value)) return;
                _kodPoperZAdresuDostawy = value;
                OnPropertyChanged(nameof(KodPoperZAdresuDostawy));
            }
        }

        public string KodPoperZAdresuDostawyRegex
        {
            get { return _kodPoperZAdresuDostawyRegex; }
            set
            {
                // Going from null to "" counts as a change and notifies. Assigning an identical
                // pattern does not.
                if (Equals(_kodPoperZAdresuDostawyRegex, value)) return;
                _kodPoperZAdresuDostawyRegex = value;
                OnPropertyChanged(nameof(KodPoperZAdresuDostawyRegex));
            }
        }

        public string StalyOpis
        {
            get { return _stalyOpis; }
            set
            {
                if (Equals(_stalyOpis, value)) return;
                _stalyOpis = value;
                OnPropertyChanged(nameof(StalyOpis));
            }
        }

        public bool WartoscZWartosciDokumentu
        {
            get { return _wartoscZWartosciDokumentu; }
            set
            {
                if (Equals(_wartoscZWartosciDokumentu, value)) return;
                _wartoscZWartosciDokumentu = value;
                OnPropertyChanged(nameof(WartoscZWartosciDokumentu));
            }
        }

        public bool WstawiajDomyslnaWartosc
        {
            get { return _wstawiajDomyslnaWartosc; }
            set
            {
                if (Equals(_wstawiajDomyslnaWartosc, value)) return;
                _wstawiajDomyslnaWartosc = value;
                OnPropertyChanged(nameof(WstawiajDomyslnaWartosc));
            }
        }

        /// <summary>
        /// Writes the object's current state under NAZWA_PLIKU in the settings location. There is
        /// no try block here, so any exception thrown by Serializacja reaches the caller.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// The ?? replaces only a null result. When Serializacja returns null, the caller gets a
        /// fresh object with every flag false, the strings null and DomyslnaWartosc at 0.
        /// Exceptions from the read are not caught here.
        /// </summary>
        public static WfMagDoPWRUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<WfMagDoPWRUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new WfMagDoPWRUstawienia();
        }

        /// <summary>
        /// NonSerialized on the generated delegate keeps subscribers out of what Zapisz writes, for
        /// serializers that honour the attribute. An instance returned by Odczytaj starts with no
        /// handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The ?. skips the invoke when no view is subscribed. Setters can therefore run safely
        /// while Odczytaj's result is being filled or before any binding exists.
        /// </summary>
        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
