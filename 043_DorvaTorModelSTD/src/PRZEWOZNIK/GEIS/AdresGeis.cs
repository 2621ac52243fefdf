/*
 * Holds the six address strings of one record and raises PropertyChanged when a setter stores a
 * value that differs from the current one. Listeners, such as bound views, can then react to each
 * field separately. Each setter returns early on no change, then stores the value and raises the
 * event under the property's own name. The class can be serialized, and its listeners are left
 * out.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.GEIS
{
    [Serializable]
    public class AdresGeis : INotifyPropertyChanged
    {
        private string _nazwa1;
        private string _nazwa2;
        private string _kodKraju;
        private string _miasto;
        private string _kodPocztowy;
        private string _ulica;

        /// <summary>
        /// NonSerialized on the event's backing field keeps subscribers out of the serialized data,
        /// so a deserialized copy starts with no listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public string Nazwa1
        {
            get => _nazwa1;
            set
            {
                // Ordinal comparison counts a value that differs only in letter case as a change.
                // Assigning the same text again, or null over null, raises nothing, but null and
                // an empty string count as different.
                if (string.Equals(_nazwa1, value, StringComparison.Ordinal)) return;

                _nazwa1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa1)));
            }
        }

        public string Nazwa2
        {
            get => _nazwa2;
            set
            {
                if (string.Equals(_nazwa2, value, StringComparison.Ordinal)) return;

                _nazwa2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa2)));
            }
        }

        public string KodKraju
        {
            get => _kodKraju;
            set
            {
                if (string.Equals(_kodKraju, value, StringComparison.Ordinal)) return;

                _kodKraju = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodKraju)));
            }
        }

        public string Miasto
        {
            get => _miasto;
            set
            {
                if (string.Equals(_miasto, value, StringComparison.Ordinal)) return;

                _miasto = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Miasto)));
            }
        }

        public string KodPocztowy
        {
            get => _kodPocztowy;
            set
            {
                if (string.Equals(_kodPocztowy, value, StringComparison.Ordinal)) return;

                _kodPocztowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodPocztowy)));
            }
        }

        public string Ulica
        {
            get => _ulica;
            set
            {
                if (string.Equals(_ulica, value, StringComparison.Ordinal)) return;

                _ulica = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ulica)));
            }
        }

        /// <summary>
        /// Every setter raises its event through here. The null-conditional call makes raising a
        /// no-op when nothing is subscribed.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        public AdresGeis()
        {
        }
    }
}
