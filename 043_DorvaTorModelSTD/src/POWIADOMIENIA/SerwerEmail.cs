/*
 * Holds SMTP connection settings for sending notifications: server address, login, password, port,
 * three encryption flags and a timeout. Each setter returns early on an unchanged value; otherwise
 * it stores the value and raises PropertyChanged. The four setters whose values feed
 * CzyUzupelniony also raise a notification for it first, because that property is computed and has
 * no field of its own. The event field is marked NonSerialized, so subscribers are not carried
 * along when the object is serialized.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.POWIADOMIENIA
{
    /// <summary>
    /// Klasa definiujaca serwer SMTP do wysylki powiadomien
    /// </summary>
    [Serializable]
    public class SerwerEmail : INotifyPropertyChanged
    {
        /// <summary>
        /// Adres serwera smtp
        /// </summary>
        public String SerwerSmtp
        {
            get { return _serwerSmtp; }
            set
            {
                if (String.Equals(_serwerSmtp, value, StringComparison.Ordinal))
                    return;
                _serwerSmtp = value;
                // Raised before the property's own notification so listeners re-read the computed
                // CzyUzupelniony. Uzytkownik, Haslo and Port do the same.
                OnPropertyChanged(ArgumentyZmianPowiadomien.CzyUzupelniony);
                OnPropertyChanged(ArgumentyZmianPowiadomien.SerwerSmtp);
            }
        }

        /// <summary>
        /// Uzytkownik (login) do serwera smtp
        /// </summary>
        public string Uzytkownik
        {
            get { return _uzytkownik; }
            set
            {
                if (String.Equals(_uzytkownik, value, StringComparison.Ordinal))
                    return;
                _uzytkownik = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.CzyUzupelniony);
                OnPropertyChanged(ArgumentyZmianPowiadomien.Uzytkownik);
            }
        }

        /// <summary>
        /// Haslo do serwera smtp
        /// </summary>
        public string Haslo
        {
            get { return _haslo; }
            set
            {
                if (String.Equals(_haslo, value, StringComparison.Ordinal))
                    return;
                _haslo = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.CzyUzupelniony);
                OnPropertyChanged(ArgumentyZmianPowiadomien.Haslo);
            }
        }

        /// <summary>
        /// Port serwera smtp
        /// </summary>
        public int Port
        {
            get { return _port; }
            set
            {
                if (_port == value)
                    return;
                _port = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.CzyUzupelniony);
                OnPropertyChanged(ArgumentyZmianPowiadomien.Port);
            }
        }

        /// <summary>
        /// Czy serwer wychodzacy nie wymaga szyfrowania
        /// </summary>
        public bool CzyBezSzyfrowania
        {
            get { return _czyBezSzyfrowania; }
            set
            {
                // No CzyUzupelniony notification here, because the encryption flags and Timeout
                // are not part of that check.
                if (_czyBezSzyfrowania == value)
                    return;
                _czyBezSzyfrowania = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.CzyBezSzyfrowania);
            }
        }

        /// <summary>
        /// Czy serwer wychodzacy wymaga polaczenia szyfrowanego
        /// </summary>
        public bool CzySSL
        {
            get { return _czySSl; }
            set
            {
                // The three encryption flags are separate booleans; nothing in this class keeps
                // them from being set together.
                if (_czySSl == value)
                    return;
                _czySSl = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.CzySSL);
            }
        }

        /// <summary>
        /// Czy serwer wychodzacy czy serwer wymaga szyfrowanego TLS
        /// </summary>
        public bool CzySslBezTls
        {
            get { return _czySslBezTls; }
            set
            {
                if (_czySslBezTls == value)
                    return;
                _czySslBezTls = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.CzySslBezTls);
            }
        }

        /// <summary>
        /// Timeout [ms]
        /// </summary>
        public int Timeout
        {
            get { return _timeout; }
            set
            {
                // Default is 1000 from the constructor. No bounds are checked, so zero or negative
                // values are stored as given.
                if (_timeout == value)
                    return;
                _timeout = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.Timeout);
            }
        }

        /// <summary>
        /// Czy dane sa uzupelnione
        /// </summary>
        public bool CzyUzupelniony
        {
            get
            {
                // Complete only when login, password and server are non-blank and Port is
                // positive. For example, Uzytkownik "  " or Port 0 gives false. A fresh instance
                // is incomplete because its strings are null and Port is 0.
                if (!String.IsNullOrWhiteSpace(Uzytkownik) && !String.IsNullOrWhiteSpace(Haslo) &&
                    !String.IsNullOrWhiteSpace(SerwerSmtp) && Port > 0)
                    return true;

                return false;
            }
        }

        #region constructor

        /// <summary>
        /// Konstruktor domyslny
        /// </summary>
        public SerwerEmail()
        {
            // Assigned through the property; with no subscribers yet, the notification goes
            // nowhere.
            Timeout = 1000;
        }

        #endregion

        #region eventy

        /// <summary>
        /// Zdarzenie zmiany wartosci property w klasie
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion eventy

        #region protected

        /// <summary>
        /// Protected wywolujace zdarzenie o zmianie danych
        /// </summary>
        /// <param name="eventArgs">Zmieniana properta</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local means a concurrent unsubscribe between the null
            // check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion

        #region fields

        /// <summary>
        /// Defaults are null, 0 and false until set; only Timeout is given a value by the
        /// constructor.
        /// </summary>
        private string _serwerSmtp;
        private string _uzytkownik;
        private string _haslo;
        private int _port;
        private bool _czyBezSzyfrowania;
        private bool _czySSl;
        private bool _czySslBezTls;
        private int _timeout;

        #endregion fields
    }
}
