/*
 * Holds ten text fields that describe one party of a shipment, with change notification for data
 * binding. Every setter compares ordinally, stores the new value and raises PropertyChanged with a
 * nameof-built name, so a renamed property keeps its event name in step. No field is validated,
 * trimmed or normalised, and nulls are stored as given.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK
{
    /// <summary>
    /// Adres nadawcy, odbiorcy lub płatnika przesyłki Pharmalink.
    /// </summary>
    [Serializable]
    public class AdresPharmalink : INotifyPropertyChanged
    {
        /// <summary>
        /// All fields start null, so a new instance reports null rather than empty strings until
        /// each property is set.
        /// </summary>
        private string _id;
        private string _kodObcy;
        private string _nazwa;
        private string _nazwaSkrocona;
        private string _nIP;
        private string _kraj;
        private string _kodPocztowy;
        private string _miasto;
        private string _ulica;
        private string _telefon;

        public string Id
        {
            get => _id;
            set
            {
                // Setting null over null, or the same text again, returns early. Setting "" over
                // null counts as a change and notifies.
                if (string.Equals(_id, value, StringComparison.Ordinal)) return;
                _id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        public string KodObcy
        {
            get => _kodObcy;
            set
            {
                if (string.Equals(_kodObcy, value, StringComparison.Ordinal)) return;
                _kodObcy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodObcy)));
            }
        }

        public string Nazwa
        {
            get => _nazwa;
            set
            {
                if (string.Equals(_nazwa, value, StringComparison.Ordinal)) return;
                _nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        public string NazwaSkrocona
        {
            get => _nazwaSkrocona;
            set
            {
                if (string.Equals(_nazwaSkrocona, value, StringComparison.Ordinal)) return;
                _nazwaSkrocona = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaSkrocona)));
            }
        }

        public string NIP
        {
            get => _nIP;
            set
            {
                // The text is kept exactly as given, including spaces and dashes. "123-456" and
                // "123456" are different values, and switching between them notifies.
                if (string.Equals(_nIP, value, StringComparison.Ordinal)) return;
                _nIP = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NIP)));
            }
        }

        public string Kraj
        {
            get => _kraj;
            set
            {
                if (string.Equals(_kraj, value, StringComparison.Ordinal)) return;
                _kraj = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kraj)));
            }
        }

        public string KodPocztowy
        {
            get => _kodPocztowy;
            set
            {
                // The postal code is held as text, so leading zeros and separators are kept. No
                // format check is made here.
                if (string.Equals(_kodPocztowy, value, StringComparison.Ordinal)) return;
                _kodPocztowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodPocztowy)));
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
        /// The delegate field behind the event is excluded from binary serialization, so
        /// subscribers are not written out with the address.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handlers run on the caller's thread with this instance as the sender. The field is
        /// already updated when this runs, so a handler that throws leaves the new value stored
        /// while the setter fails.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
