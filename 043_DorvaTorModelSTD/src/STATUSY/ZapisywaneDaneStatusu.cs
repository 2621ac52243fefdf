/*
 * Settings that choose which parts of a status (date, time, symbol, description) are written, plus
 * a suffix added at the end. Every property raises PropertyChanged only when its value changes,
 * and ToString summarizes the enabled parts. ZapisywaneDaneStatusuService reads these flags to
 * build the text for one status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.STATUSY

{
    [Serializable]
    public class ZapisywaneDaneStatusu : INotifyPropertyChanged
    {
        private bool _data;
        private bool _godzina;
        private bool _symbol;
        private bool _opis;
        private string _sufix;

        /// <summary>
        /// The assignment goes through the setter, so a new instance has only Symbol switched on.
        /// The event fires, but no handler can be attached yet.
        /// </summary>
        public ZapisywaneDaneStatusu()
        {
            Symbol = true;
        }

        [Description("Zapisywanie daty wystąpienia statusu")]
        public bool Data
        {
            get => _data;
            set
            {
                if (_data == value) return;
                _data = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Data)));
            }
        }

        [Description("Zapisywanie godziny wystąpienia statusu")]
        public bool Godzina
        {
            get => _godzina;
            set
            {
                if (_godzina == value) return;
                _godzina = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Godzina)));
            }
        }

        [Description("Zapisywanie symbolu statusu")]
        public bool Symbol
        {
            get => _symbol;
            set
            {
                if (_symbol == value) return;
                _symbol = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Symbol)));
            }
        }

        [Description("Zapisywanie opisu statusu")]
        public bool Opis
        {
            get => _opis;
            set
            {
                if (_opis == value) return;
                _opis = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opis)));
            }
        }

        /// <summary>
        /// Appended directly after the last written part with no space. Null or empty means nothing
        /// is added.
        /// </summary>
        [Description("Znak dodawany na końcu wstawianej informacji o statusie")]
        public string Sufix
        {
            get => _sufix;
            set
            {
                if (string.Equals(_sufix, value, StringComparison.Ordinal)) return;
                _sufix = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Sufix)));
            }
        }

        /// <summary>
        /// Lists the enabled parts in a fixed order, no matter in which order the flags were set.
        /// Sufix is not included in the summary.
        /// </summary>
        public override string ToString()
        {
            var wynik = new List<string>();
            if (Data) wynik.Add("Data");
            if (Godzina) wynik.Add("Godzina");
            if (Symbol) wynik.Add("Symbol");
            if (Opis) wynik.Add("Opis");

            // For example, Data and Opis enabled give "Data, Opis", and nothing enabled gives
            // "Brak".
            return wynik.Any() ? Laczenie.ZlaczStringi(wynik, ", ") : "Brak";
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
