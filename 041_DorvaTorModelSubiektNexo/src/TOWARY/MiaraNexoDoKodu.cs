/*
 * Serializable record that raises change notifications and links a code (IdKoduKreskowego,
 * KodKreskowy) to a unit row (IdJednostkiAsortymentu, IdJm, JmSymbol, JmNazwa) and to an item
 * (IdAsortymentu plus its symbol, name and description). Every property follows one pattern: a
 * private backing field, a setter that returns early when the value is unchanged, and a call to
 * OnPropertyChanged with the property's name. The class enforces no rules between properties, so
 * it accepts any mix of ids and texts, including zero ids and null strings.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.Model.SubiektNexo.TOWARY
{
    [Serializable]
    public class MiaraNexoDoKodu : INotifyPropertyChanged
    {
        private long _IdKoduKreskowego;
        private string _KodKreskowy;

        private long _IdJednostkiAsortymentu;
        private long _IdAsortymentu;

        private int _IdJm;
        private string _JmSymbol;
        private string _JmNazwa;

        private string _SymbolAsortymentu;
        private string _NazwaAsortymentu;
        private string _OpisAsortymentu;

        /// <summary>
        /// Keeps the generated delegate field out of serialization, so handlers attached to this
        /// object are not written with it and a deserialized instance starts with none.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public long IdKoduKreskowego
        {
            get { return _IdKoduKreskowego; }
            set
            {
                // Numeric setters compare with ==, so assigning 0 to a fresh instance raises
                // nothing, because the fields already start at 0.
                if (_IdKoduKreskowego == value) return;
                _IdKoduKreskowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdKoduKreskowego)));
            }
        }

        public string KodKreskowy
        {
            get { return _KodKreskowy; }
            set
            {
                // string.Equals is ordinal and case-sensitive: changing "abc" to "ABC" raises the
                // event, while assigning null over null does not.
                if (string.Equals(_KodKreskowy, value)) return;
                _KodKreskowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodKreskowy)));
            }
        }

        public long IdJednostkiAsortymentu
        {
            get { return _IdJednostkiAsortymentu; }
            set
            {
                if (_IdJednostkiAsortymentu == value) return;
                _IdJednostkiAsortymentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdJednostkiAsortymentu)));
            }
        }

        public long IdAsortymentu
        {
            get { return _IdAsortymentu; }
            set
            {
                if (_IdAsortymentu == value) return;
                _IdAsortymentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdAsortymentu)));
            }
        }

        public int IdJm
        {
            get { return _IdJm; }
            set
            {
                if (_IdJm == value) return;
                _IdJm = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdJm)));
            }
        }

        public string JmSymbol
        {
            get { return _JmSymbol; }
            set
            {
                if (string.Equals(_JmSymbol, value)) return;
                _JmSymbol = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(JmSymbol)));
            }
        }

        public string JmNazwa
        {
            get { return _JmNazwa; }
            set
            {
                if (string.Equals(_JmNazwa, value)) return;
                _JmNazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(JmNazwa)));
            }
        }

        public string SymbolAsortymentu
        {
            get { return _SymbolAsortymentu; }
            set
            {
                if (string.Equals(_SymbolAsortymentu, value)) return;
                _SymbolAsortymentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SymbolAsortymentu)));
            }
        }

        public string NazwaAsortymentu
        {
            get { return _NazwaAsortymentu; }
            set
            {
                if (string.Equals(_NazwaAsortymentu, value)) return;
                _NazwaAsortymentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaAsortymentu)));
            }
        }

        public string OpisAsortymentu
        {
            get { return _OpisAsortymentu; }
            set
            {
                if (string.Equals(_OpisAsortymentu, value)) return;
                _OpisAsortymentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(OpisAsortymentu)));
            }
        }

        /// <summary>
        /// The event is raised synchronously on the setter's thread after the field has been
        /// written, so a handler that reads the property back sees the new value.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local guards against another thread removing the last
            // handler between the null check and the invocation.
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
