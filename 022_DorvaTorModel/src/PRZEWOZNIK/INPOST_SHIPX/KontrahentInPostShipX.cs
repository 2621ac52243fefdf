/*
 * A serializable contact record whose properties raise PropertyChanged only when a value actually
 * changes. String properties compare ordinally, so a change of case alone counts as a change.
 * Adres compares through Equals, so replacing the address object can raise the event, but edits
 * made inside the current address raise nothing here.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    [Serializable]
    public class KontrahentInPostShipX : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields that the shown code writes only through the setters below, which keeps
        /// each change check and its event together.
        /// </summary>
        private long _id;
        private string _nazwa;
        private string _nazwaFirmy;
        private string _imie;
        private string _nazwisko;
        private string _email;
        private string _telefon;
        private AdresInPostShipX _adres;

        /// <summary>
        /// The delegate is NonSerialized so that serializing a record does not take its subscribers
        /// along. After deserialization the event has no subscribers until they attach again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public KontrahentInPostShipX()
        {
            // Goes through the setter, so a new record starts with an address object. No one can
            // have subscribed yet, so no handler is notified.
            Adres = new AdresInPostShipX();
        }

        public long Id
        {
            get => _id;
            set
            {
                // Returning early on an equal value keeps listeners from being told about
                // assignments that change nothing.
                if (_id == value)
                {
                    return;
                }
                _id = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Id"));
            }
        }

        public string Nazwa
        {
            get => _nazwa;
            set
            {
                // The ordinal comparison is exact and case-sensitive: "abc" to "ABC" raises the
                // event, null to null does not, and null to an empty string does.
                if (string.Equals(_nazwa, value, StringComparison.Ordinal))
                {
                    return;
                }
                _nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Nazwa"));
            }
        }

        public string NazwaFirmy
        {
            get => _nazwaFirmy;
            set
            {
                if (string.Equals(_nazwaFirmy, value, StringComparison.Ordinal))
                {
                    return;
                }
                _nazwaFirmy = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NazwaFirmy"));
            }
        }

        public string Imie
        {
            get => _imie;
            set
            {
                if (string.Equals(_imie, value, StringComparison.Ordinal))
                {
                    return;
                }
                _imie = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Imie"));
            }
        }

        public string Nazwisko
        {
            get => _nazwisko;
            set
            {
                if (string.Equals(_nazwisko, value, StringComparison.Ordinal))
                {
                    return;
                }
                _nazwisko = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Nazwisko"));
            }
        }

        public string Email
        {
            get => _email;
            set
            {
                if (string.Equals(_email, value, StringComparison.Ordinal))
                {
                    return;
                }
                _email = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Email"));
            }
        }

        public string Telefon
        {
            get => _telefon;
            set
            {
                if (string.Equals(_telefon, value, StringComparison.Ordinal))
                {
                    return;
                }
                _telefon = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Telefon"));
            }
        }

        public AdresInPostShipX Adres
        {
            get => _adres;
            set
            {
                // object.Equals is true when both are null or when the current address's Equals
                // accepts the new value. Only then is the event skipped.
                if (object.Equals(_adres, value))
                {
                    return;
                }
                _adres = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Adres"));
            }
        }

        /// <summary>
        /// The null-conditional call makes raising with no subscribers a no-op instead of a
        /// NullReferenceException. Derived types can call it to report their own properties, with
        /// this record as sender.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
