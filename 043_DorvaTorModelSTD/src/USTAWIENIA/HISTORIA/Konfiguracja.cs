/*
 * Bindable, serializable set of connection settings, saved under the file name that GetNazwaPliku
 * reports. Every setting except Pooling is kept as text, including numeric ones such as Port,
 * Timeout and the pool sizes; nothing here parses or checks them. Each setter compares with the
 * stored value first and raises PropertyChanged only on a real change, so bound views are not
 * notified when the same value is assigned again.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.ModelSTD.USTAWIENIA.HISTORIA
{
    [Serializable]
    public class Konfiguracja : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// There is no constructor setting defaults, so a new instance has every string null and
        /// Pooling false.
        /// </summary>
        private string _charset;
        private string _bazaDanych;
        private string _zrodlo;
        private string _dialekt;
        private string _uzytkownik;
        private string _haslo;
        private string _biblioteka;
        private string _czasZyciaPolaczenia;
        private string _timeout;
        private string _poolMax;
        private string _poolMin;
        private string _rozmiarPakietu;
        private bool _pooling;
        private string _port;
        private string _rola;
        private string _typSerwera;

        /// <summary>
        /// Subscribers are not serialized with the settings, so a loaded copy has none until it is
        /// bound again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public string Charset
        {
            get { return _charset; }
            set
            {
                // Ordinal comparison. A change only in letter case counts as a change, and null
                // equals null. Null differs from an empty string, so moving between the two raises
                // the event.
                if (string.Equals(_charset, value, StringComparison.Ordinal)) return;
                _charset = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Charset)));
            }
        }

        public string BazaDanych
        {
            get { return _bazaDanych; }
            set
            {
                if (string.Equals(_bazaDanych, value, StringComparison.Ordinal)) return;
                _bazaDanych = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(BazaDanych)));
            }
        }

        public string Zrodlo
        {
            get { return _zrodlo; }
            set
            {
                if (string.Equals(_zrodlo, value, StringComparison.Ordinal)) return;
                _zrodlo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zrodlo)));
            }
        }

        public string Dialekt
        {
            get { return _dialekt; }
            set
            {
                if (string.Equals(_dialekt, value, StringComparison.Ordinal)) return;
                _dialekt = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dialekt)));
            }
        }

        public string Uzytkownik
        {
            get { return _uzytkownik; }
            set
            {
                if (string.Equals(_uzytkownik, value, StringComparison.Ordinal)) return;
                _uzytkownik = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Uzytkownik)));
            }
        }

        public string Haslo
        {
            get { return _haslo; }
            set
            {
                if (string.Equals(_haslo, value, StringComparison.Ordinal)) return;
                _haslo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Haslo)));
            }
        }

        public string Biblioteka
        {
            get { return _biblioteka; }
            set
            {
                if (string.Equals(_biblioteka, value, StringComparison.Ordinal)) return;
                _biblioteka = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Biblioteka)));
            }
        }

        public string CzasZyciaPolaczenia
        {
            get { return _czasZyciaPolaczenia; }
            set
            {
                if (string.Equals(_czasZyciaPolaczenia, value, StringComparison.Ordinal)) return;
                _czasZyciaPolaczenia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzasZyciaPolaczenia)));
            }
        }

        /// <summary>
        /// Timeout, PoolMax, PoolMin, RozmiarPakietu and Port are strings, so the setter treats
        /// "30" and " 30" as different values.
        /// </summary>
        public string Timeout
        {
            get { return _timeout; }
            set
            {
                if (string.Equals(_timeout, value, StringComparison.Ordinal)) return;
                _timeout = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Timeout)));
            }
        }

        public string PoolMax
        {
            get { return _poolMax; }
            set
            {
                if (string.Equals(_poolMax, value, StringComparison.Ordinal)) return;
                _poolMax = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PoolMax)));
            }
        }

        public string PoolMin
        {
            get { return _poolMin; }
            set
            {
                if (string.Equals(_poolMin, value, StringComparison.Ordinal)) return;
                _poolMin = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PoolMin)));
            }
        }

        public string RozmiarPakietu
        {
            get { return _rozmiarPakietu; }
            set
            {
                if (string.Equals(_rozmiarPakietu, value, StringComparison.Ordinal)) return;
                _rozmiarPakietu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RozmiarPakietu)));
            }
        }

        public bool Pooling
        {
            get { return _pooling; }
            set
            {
                // The only bool setting, so a plain == comparison is enough here.
                if (_pooling == value) return;
                _pooling = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Pooling)));
            }
        }

        public string Port
        {
            get { return _port; }
            set
            {
                if (string.Equals(_port, value, StringComparison.Ordinal)) return;
                _port = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Port)));
            }
        }

        public string Rola
        {
            get { return _rola; }
            set
            {
                if (string.Equals(_rola, value, StringComparison.Ordinal)) return;
                _rola = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Rola)));
            }
        }

        public string TypSerwera
        {
            get { return _typSerwera; }
            set
            {
                if (string.Equals(_typSerwera, value, StringComparison.Ordinal)) return;
                _typSerwera = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypSerwera)));
            }
        }

        /// <summary>
        /// Public, static and writable: changing it changes the file name reported by every
        /// instance, because GetNazwaPliku reads it on each call.
        /// </summary>
        public static string NAZWA_PLIKU = "Historia_UstawieniaBazy.xml";
        public string GetNazwaPliku() => NAZWA_PLIKU;

        /// <summary>
        /// Copying the delegate to a local before the null check keeps a handler removed on another
        /// thread, between the check and the call, from causing a NullReferenceException.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            // Runs synchronously on the setter's thread after the field has been updated, so
            // handlers read the new value.
            if (handler != null) handler(this, eventArgs);
        }
    }
}
