/*
 * Holds six text values in a serializable object that tells listeners when one of them changes.
 * Each setter compares the new value with the stored one by ordinal string equality. Only when
 * they differ does it store the value and call OnPropertyChanged, which hands the jq argument to
 * any subscribers. Nothing is validated, so empty, null or any other string is kept as given.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER
{
    /// <summary>
    /// Binary serialization writes the six string fields; the event's backing field is excluded
    /// below.
    /// </summary>
    [Serializable]
    public class NadawcaDelta : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// The constructor sets nothing, so every getter returns null until its setter has stored a
        /// value.
        /// </summary>
        private string numer;
        private string email;
        private string imie;
        private string nazwa;
        private string nazwisko;
        private string telefon;

        #endregion

        #region Constructors

        public NadawcaDelta()
        {
        }

        #endregion

        #region Properties

        public string Numer
        {
            get { return numer; }
            set
            {
                // Ordinal comparison is case-sensitive: "Kowal" replacing "kowal" counts as a
                // change and raises the event, while assigning null to a still-null field returns
                // here silently.
                if (string.Equals(numer, value, StringComparison.Ordinal))
                {
                    return;
                }

                // The field is stored before notifying, so a handler that reads Numer back already
                // sees the new value.
                numer = value;
                OnPropertyChanged(jq.Numer);
            }
        }
        public string Email
        {
            get { return email; }
            set
            {
                if (string.Equals(email, value, StringComparison.Ordinal))
                {
                    return;
                }

                email = value;
                OnPropertyChanged(jq.Email);
            }
        }
        public string Imie
        {
            get { return imie; }
            set
            {
                if (string.Equals(imie, value, StringComparison.Ordinal))
                {
                    return;
                }

                imie = value;
                OnPropertyChanged(jq.Imie);
            }
        }
        public string Nazwa
        {
            get { return nazwa; }
            set
            {
                if (string.Equals(nazwa, value, StringComparison.Ordinal))
                {
                    return;
                }

                nazwa = value;
                OnPropertyChanged(jq.Nazwa);
            }
        }
        public string Nazwisko
        {
            get { return nazwisko; }
            set
            {
                if (string.Equals(nazwisko, value, StringComparison.Ordinal))
                {
                    return;
                }

                nazwisko = value;
                OnPropertyChanged(jq.Nazwisko);
            }
        }
        public string Telefon
        {
            get { return telefon; }
            set
            {
                if (string.Equals(telefon, value, StringComparison.Ordinal))
                {
                    return;
                }

                telefon = value;
                OnPropertyChanged(jq.Telefon);
            }
        }

        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// The field: target marks the compiler-generated delegate field, so subscribers are not
        /// serialized; after deserialization the event is null until someone subscribes again,
        /// which the null check below tolerates.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local means that if the last handler is removed on another thread
            // between the check and the call, the invocation still uses a non-null delegate.
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }

        #endregion
    }
}
