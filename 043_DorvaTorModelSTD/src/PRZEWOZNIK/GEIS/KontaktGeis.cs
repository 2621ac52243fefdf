/*
 * Holds three contact strings and raises PropertyChanged, naming the property, after a setter
 * stores a value that differs by ordinal comparison. Listeners are kept out of serialization.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.GEIS
{
    [Serializable]
    public class KontaktGeis : INotifyPropertyChanged
    {
        private string _nazwa;
        private string _email;
        private string _telefon;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public string Nazwa
        {
            get => _nazwa;
            set
            {
                // The check is ordinal and case-sensitive. Re-assigning the same text, or null
                // over null, does not notify, but switching between null and an empty string does.
                if (string.Equals(_nazwa, value, StringComparison.Ordinal)) return;

                _nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        public string Email
        {
            get => _email;
            set
            {
                if (string.Equals(_email, value, StringComparison.Ordinal)) return;

                _email = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Email)));
            }
        }

        public string Telefon
        {
            get => _telefon;
            set
            {
                if (string.Equals(_telefon, value, StringComparison.Ordinal)) return;

                _telefon = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Telefon)));
            }
        }
        /// <summary>
        /// Shared by all three setters, and does nothing while no listener is attached.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        public KontaktGeis()
        {
        }
    }
}
