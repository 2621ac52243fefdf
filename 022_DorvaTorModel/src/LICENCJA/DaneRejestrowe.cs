/*
 * Holds registration details (id, company name, NIP, email, phone) as a serializable object that
 * notifies bindings when a value changes. Each setter ignores assignments equal to the current
 * value, comparing strings ordinally, so no event fires for no-op writes. CzyUzupelnione is
 * computed on each read and not stored, so the setters of the fields it reads raise its change
 * notification themselves.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.LICENCJA
{
    [Serializable]
    public class DaneRejestrowe : INotifyPropertyChanged
    {
        /// <summary>
        /// Preallocated, shared event-argument instances, one per property, so raising a
        /// notification does not allocate new arguments each time.
        /// </summary>
        static class ArgumentyZmiany
        {
            public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
            public static readonly PropertyChangedEventArgs NazwaFirmy = new PropertyChangedEventArgs("NazwaFirmy");
            public static readonly PropertyChangedEventArgs NIP = new PropertyChangedEventArgs("NIP");
            public static readonly PropertyChangedEventArgs Email = new PropertyChangedEventArgs("Email");
            public static readonly PropertyChangedEventArgs Telefon = new PropertyChangedEventArgs("Telefon");
            public static readonly PropertyChangedEventArgs CzyUzupelnione = new PropertyChangedEventArgs("CzyUzupelnione");
        }

        int _id;
        string _nazwaFirmy;
        string _nip;
        string _email;
        string _telefon;

        public int Id
        {
            get => _id;
            set
            {
                if (_id == value)
                    return;
                _id = value;
                OnPropertyChanged(ArgumentyZmiany.Id);
            }
        }

        public string NazwaFirmy
        {
            get => _nazwaFirmy;
            set
            {
                if (string.Equals(_nazwaFirmy, value, StringComparison.Ordinal))
                    return;
                _nazwaFirmy = value;
                // Raised alongside NazwaFirmy because the completeness check reads this field; the
                // NIP and Email setters follow the same pattern.
                OnPropertyChanged(ArgumentyZmiany.CzyUzupelnione);
                OnPropertyChanged(ArgumentyZmiany.NazwaFirmy);
            }
        }

        public string NIP
        {
            get => _nip;
            set
            {
                if (string.Equals(_nip, value, StringComparison.Ordinal))
                    return;
                _nip = value;
                OnPropertyChanged(ArgumentyZmiany.CzyUzupelnione);
                OnPropertyChanged(ArgumentyZmiany.NIP);
            }
        }

        public string Email
        {
            get => _email;
            set
            {
                if (string.Equals(_email, value, StringComparison.Ordinal))
                    return;
                _email = value;
                OnPropertyChanged(ArgumentyZmiany.CzyUzupelnione);
                OnPropertyChanged(ArgumentyZmiany.Email);
            }
        }

        public string Telefon
        {
            get => _telefon;
            set
            {
                if (string.Equals(_telefon, value, StringComparison.Ordinal))
                    return;
                _telefon = value;
                // No CzyUzupelnione notification here, since the completeness check does not read
                // Telefon.
                OnPropertyChanged(ArgumentyZmiany.Telefon);
            }
        }

        /// <summary>
        /// True only when company name, NIP and email each contain a non-whitespace character;
        /// Telefon is not required. For example, NazwaFirmy "X", NIP "  " and Email "a@b" give
        /// false.
        /// </summary>
        public bool CzyUzupelnione
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(this.NazwaFirmy) && !string.IsNullOrWhiteSpace(this.NIP) && !string.IsNullOrWhiteSpace(this.Email))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// The field-targeted attribute keeps subscribers out of serialization, so serializing this
        /// object does not pull in the listeners or require them to be serializable.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copied to a local so the null check and the invocation use the same delegate even if
            // a handler unsubscribes on another thread in between.
            var propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }
    }
}
