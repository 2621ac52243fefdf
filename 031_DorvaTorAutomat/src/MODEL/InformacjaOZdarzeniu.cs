/*
 * A record of one task event. It holds an id and a timestamp, the task kind, text identifiers of
 * the group, task, execution and settings, a success flag, a message and the group name. It is a
 * plain property bag: every setter compares the old and new value and raises PropertyChanged only
 * when they differ, and it computes nothing itself.
 */
using System;
using System.ComponentModel;
using DorvaTor.Automat.MODEL.ENUMS;

namespace DorvaTor.Automat.MODEL
{
    [Serializable]
    public class InformacjaOZdarzeniu : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts at 0. Nothing in this class assigns or checks it.
        /// </summary>
        private long _id;
        private DateTime _data;
        private RodzajZadania _rodzajZadania;
        private string _guidGrupy;
        private string _guidZadania;
        private bool _czySukces;
        private string _wiadomosc;
        private string _nazwaGrupy;
        private string _guidWykonania;
        private string _guidUstawienia;

        public long Id
        {
            get => _id;
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        public DateTime Data
        {
            get => _data;
            set
            {
                // Only ticks are compared, so replacing a Local value with the same ticks as Utc
                // raises nothing.
                if (DateTime.Equals(_data, value)) return;
                _data = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Data)));
            }
        }

        public RodzajZadania RodzajZadania
        {
            get => _rodzajZadania;
            set
            {
                // An enum compared with ==. A numeric value that matches no named member can still
                // be stored.
                if (_rodzajZadania == value) return;
                _rodzajZadania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajZadania)));
            }
        }

        public string GuidGrupy
        {
            get => _guidGrupy;
            set
            {
                // The identifier is plain text compared ordinally, so the same value in different
                // letter case counts as a change. No format is checked.
                if (string.Equals(_guidGrupy, value, StringComparison.Ordinal)) return;
                _guidGrupy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GuidGrupy)));
            }
        }

        public string GuidZadania
        {
            get => _guidZadania;
            set
            {
                if (string.Equals(_guidZadania, value, StringComparison.Ordinal)) return;
                _guidZadania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GuidZadania)));
            }
        }

        /// <summary>
        /// Defaults to false, so a record whose outcome was never set reads as a failure.
        /// </summary>
        public bool CzySukces
        {
            get => _czySukces;
            set
            {
                if (_czySukces == value) return;
                _czySukces = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzySukces)));
            }
        }

        public string Wiadomosc
        {
            get => _wiadomosc;
            set
            {
                if (string.Equals(_wiadomosc, value, StringComparison.Ordinal)) return;
                _wiadomosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wiadomosc)));
            }
        }

        /// <summary>
        /// Kept as text next to GuidGrupy. Nothing here keeps the two consistent.
        /// </summary>
        public string NazwaGrupy
        {
            get => _nazwaGrupy;
            set
            {
                if (string.Equals(_nazwaGrupy, value, StringComparison.Ordinal)) return;
                _nazwaGrupy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaGrupy)));
            }
        }

        /// <summary>
        /// Stored and compared like the other identifier strings. Null is allowed and is equal only
        /// to null.
        /// </summary>
        public string GuidWykonania
        {
            get => _guidWykonania;
            set
            {
                if (string.Equals(_guidWykonania, value, StringComparison.Ordinal)) return;
                _guidWykonania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GuidWykonania)));
            }
        }

        public string GuidUstawienia
        {
            get => _guidUstawienia;
            set
            {
                if (string.Equals(_guidUstawienia, value, StringComparison.Ordinal)) return;
                _guidUstawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GuidUstawienia)));
            }
        }



        /// <summary>
        /// Subscribers are left out when the record is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
