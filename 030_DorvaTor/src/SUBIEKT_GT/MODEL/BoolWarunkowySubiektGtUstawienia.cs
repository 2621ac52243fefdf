/*
 * Holds one serializable condition made of a selection flag and four alternative checks: remarks,
 * own field, dictionary field and recipient name. Each check has an on/off flag plus a value, and
 * most also have a regex string. Every setter stores the new value and raises PropertyChanged only
 * when it differs from the stored one, so bindings see real changes only. ToString turns the first
 * enabled check into a short Polish summary for display. Zaznaczony plays no part in that summary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    [Serializable]
    public class BoolWarunkowySubiektGtUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Both field lists start empty, so callers can add entries without a null check. They are
        /// assigned through the setters, which raise PropertyChanged, but no handler can be
        /// attached while the constructor is still running.
        /// </summary>
        public BoolWarunkowySubiektGtUstawienia()
        {
            GdyWPoluWlasnymPola = new List<PoleWlasneSubiektGT>();
            GdyWPoluSlownikowymPola = new List<PoleWlasneSubiektGT>();
        }

        #region Zaznaczony
        private bool _zaznaczony;
        public bool Zaznaczony
        {
            get => _zaznaczony;
            set
            {
                // Every setter returns early when the value is unchanged. Assigning the same value
                // again is silent, and only a real change notifies listeners.
                if(_zaznaczony == value) return;
                _zaznaczony = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zaznaczony)));
            }
        }
        #endregion

        #region GdyWUwagach
        private bool _gdyWUwagach;
        public bool GdyWUwagach
        {
            get => _gdyWUwagach;
            set
            {
                if(_gdyWUwagach == value) return;
                _gdyWUwagach = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GdyWUwagach)));
            }
        }
        #endregion

        #region GdyWUwagachRegex
        private string _gdyWUwagachRegex;
        public string GdyWUwagachRegex
        {
            get => _gdyWUwagachRegex;
            set
            {
                // The comparison is ordinal, so a change of letter case counts as a change and
                // raises the event. Two nulls compare equal, but null and an empty string do not.
                if(string.Equals(_gdyWUwagachRegex, value, StringComparison.Ordinal)) return;
                _gdyWUwagachRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GdyWUwagachRegex)));
            }
        }
        #endregion

        #region GdyWUwagachWartosc
        private string _gdyWUwagachWartosc;
        public string GdyWUwagachWartosc
        {
            get => _gdyWUwagachWartosc;
            set
            {
                if(string.Equals(_gdyWUwagachWartosc, value, StringComparison.Ordinal)) return;
                _gdyWUwagachWartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GdyWUwagachWartosc)));
            }
        }
        #endregion

        #region GdyWPoluWlasnym
        private bool _gdyWPoluWlasnym;
        public bool GdyWPoluWlasnym
        {
            get => _gdyWPoluWlasnym;
            set
            {
                if(_gdyWPoluWlasnym == value) return;
                _gdyWPoluWlasnym = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GdyWPoluWlasnym)));
            }
        }
        #endregion

        #region GdyWPoluWlasnymPola
        private List<PoleWlasneSubiektGT> _gdyWPoluWlasnymPola;
        public List<PoleWlasneSubiektGT> GdyWPoluWlasnymPola
        {
            get => _gdyWPoluWlasnymPola;
            set
            {
                // Equals on a List compares references. Assigning a different list with the same
                // items still raises the event, while adding to or removing from the current list
                // raises nothing.
                if(Equals(_gdyWPoluWlasnymPola, value)) return;
                _gdyWPoluWlasnymPola = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GdyWPoluWlasnymPola)));
            }
        }
        #endregion

        #region GdyWPoluWlasnymRegex
        private string _gdyPoluWlasnymRegex;
        public string GdyWPoluWlasnymRegex
        {
            get => _gdyPoluWlasnymRegex;
            set
            {
                if(string.Equals(_gdyPoluWlasnymRegex, value, StringComparison.Ordinal)) return;
                _gdyPoluWlasnymRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GdyWPoluWlasnymRegex)));
            }
        }
        #endregion

        #region GdyWPoluWlasnymWartosc
        private string _gdyWPoluWlasnymWartosc;
        public string GdyWPoluWlasnymWartosc
        {
            get => _gdyWPoluWlasnymWartosc;
            set
            {
                if(string.Equals(_gdyWPoluWlasnymWartosc, value, StringComparison.Ordinal)) return;
                _gdyWPoluWlasnymWartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GdyWPoluWlasnymWartosc)));
            }
        }
        #endregion

        #region GdyWPoluSlownikowym
        private bool _gdyWPoluSlownikowym;
        public bool GdyWPoluSlownikowym
        {
            get => _gdyWPoluSlownikowym;
            set
            {
                if(_gdyWPoluSlownikowym == value) return;
                _gdyWPoluSlownikowym = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GdyWPoluSlownikowym)));
            }
        }
        #endregion

        #region GdyWPoluSlownikowymPola
        private List<PoleWlasneSubiektGT> _gdyWPoluSlownikowymPola;
        public List<PoleWlasneSubiektGT> GdyWPoluSlownikowymPola
        {
            get => _gdyWPoluSlownikowymPola;
            set
            {
                if(Equals(_gdyWPoluSlownikowymPola, value)) return;
                _gdyWPoluSlownikowymPola = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GdyWPoluSlownikowymPola)));
            }
        }
        #endregion

        #region GdyWPoluSlownikowymWartosc
        private RekordSlownikaSubiektGT _gdyWPoluSlownikowymWartosc;
        public RekordSlownikaSubiektGT GdyWPoluSlownikowymWartosc
        {
            get => _gdyWPoluSlownikowymWartosc;
            set
            {
                // Equals here uses whatever equality RekordSlownikaSubiektGT defines, which is
                // reference equality unless that type overrides it.
                if(Equals(_gdyWPoluSlownikowymWartosc, value)) return;
                _gdyWPoluSlownikowymWartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GdyWPoluSlownikowymWartosc)));
            }
        }
        #endregion

        #region GdyWNazwieOdbiorcy

        private bool _gdyWNazwieOdbiorcy;
        public bool GdyWNazwieOdbiorcy
        {
            get => _gdyWNazwieOdbiorcy;
            set
            {
                if(_gdyWNazwieOdbiorcy == value) return;
                _gdyWNazwieOdbiorcy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GdyWNazwieOdbiorcy)));
            }
        }
        #endregion

        #region GdyWNazwieOdbiorcyRegex

        private string _gdyWNazwieOdbiorcyRegex;

        public string GdyWNazwieOdbiorcyRegex
        {
            get => _gdyWNazwieOdbiorcyRegex;
            set
            {
                if(string.Equals(_gdyWNazwieOdbiorcyRegex, value, StringComparison.Ordinal)) return;
                _gdyWNazwieOdbiorcyRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GdyWNazwieOdbiorcyRegex)));
            }
        }

        #endregion

        #region GdyWNazwieOdbiorcyWartosc

        private string _gdyWNazwieOdbiorcyWartosc;

        public string GdyWNazwieOdbiorcyWartosc
        {
            get => _gdyWNazwieOdbiorcyWartosc;
            set
            {
                if(string.Equals(_gdyWNazwieOdbiorcyWartosc, value, StringComparison.Ordinal)) return;
                _gdyWNazwieOdbiorcyWartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GdyWNazwieOdbiorcyWartosc)));
            }
        }

        #endregion

        /// <summary>
        /// The flags are tested in a fixed order: remarks, own field, dictionary field, recipient
        /// name. The first one that is true decides the text, even when several are set. For
        /// example, with GdyWUwagach false, GdyWPoluWlasnym true, regex "x" and value "abc", the
        /// result is "Gdy w PW z Regex jest 'abc'".
        /// </summary>
        public override string ToString()
        {
            if(GdyWUwagach)
            {
                string result = "Gdy w uwagach";
                // The regex string is only tested for being non-empty here, and its content never
                // appears in the text.
                if(!string.IsNullOrEmpty(GdyWUwagachRegex)) result += " z Regex";
                // A null value is interpolated as nothing, which gives "jest ''".
                result += $" jest '{GdyWUwagachWartosc}'";
                return result;
            }

            if(GdyWPoluWlasnym)
            {
                string result = "Gdy w PW";
                if(!string.IsNullOrEmpty(GdyWPoluWlasnymRegex)) result += " z Regex";
                result += $" jest '{GdyWPoluWlasnymWartosc}'";
                return result;
            }

            if(GdyWPoluSlownikowym)
            {
                string result = "Gdy w polu słownikowym";
                // ID and Wartosc are appended only when a record is set; otherwise just the prefix
                // is returned.
                if(GdyWPoluSlownikowymWartosc != null) result += $" jest wartość: {GdyWPoluSlownikowymWartosc.ID} - {GdyWPoluSlownikowymWartosc.Wartosc}";
                return result;
            }

            if(GdyWNazwieOdbiorcy)
            {
                string result = "Gdy w nazwie odbiorcy";
                if(!string.IsNullOrEmpty(GdyWNazwieOdbiorcyRegex)) result += " z Regex";
                result += $" jest '{GdyWNazwieOdbiorcyWartosc}'";
                return result;
            }


            // An empty string is returned when no check is enabled, whatever Zaznaczony holds.
            return string.Empty;
        }

        #region InotifyPropertyChanged

        /// <summary>
        /// The attribute applies to the event's backing field, so subscribers are not serialized
        /// with the settings. After deserialization the event starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
