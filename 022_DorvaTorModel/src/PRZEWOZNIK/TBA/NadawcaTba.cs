/*
 * Holds six text values for one record and notifies listeners when one of them really changes.
 * Each setter compares the new value with the stored one and returns early on a match. Otherwise
 * it stores the value and calls OnPropertyChanged, which raises PropertyChanged. The class is
 * serializable, but its event is not, so a deserialized copy starts with no listeners.
 */
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.TBA
{
    [System.Serializable]
    public class NadawcaTba : INotifyPropertyChanged
    {
        private string numer;
        private string email;
        private string imie;
        private string nazwa;
        private string nazwisko;
        private string telefon;

        public NadawcaTba()
        { }

        /// <summary>
        /// Values are assigned through the properties, so the equality checks run, but no listener
        /// can be attached yet, so nothing is observed. All six arguments are strings, so a call
        /// that swaps two of them still compiles.
        /// </summary>
        public NadawcaTba(string email,
                                      string imie,
                                      string nazwa,
                                      string nazwisko,
                                      string numer,
                                      string telefon)
        {
            Email = email;
            Imie = imie;
            Nazwa = nazwa;
            Nazwisko = nazwisko;
            Numer = numer;
            Telefon = telefon;
        }

        /// <summary>
        /// Copies values from a DaneNadawcyTba, storing NazwaFirmy in Nazwa and NumerKlienta in
        /// Numer. A null argument throws NullReferenceException on the first read.
        /// </summary>
        public NadawcaTba(DaneNadawcyTba daneNadawcy)
        {
            Email = daneNadawcy.Email;
            Imie = daneNadawcy.Imie;
            Nazwa = daneNadawcy.NazwaFirmy;
            Nazwisko = daneNadawcy.Nazwisko;
            Numer = daneNadawcy.NumerKlienta;
            Telefon = daneNadawcy.Telefon;
        }

        public string Numer
        {
            get => numer;
            set
            {
                // The ordinal comparison is case-sensitive, so "abc" to "ABC" counts as a change
                // and notifies. Null to null returns here, while null to "" notifies.
                if (string.Equals(numer, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                numer = value;
                OnPropertyChanged(jq.Numer);
            }
        }

        public string Email
        {
            get => email;
            set
            {
                if (string.Equals(email, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                email = value;
                OnPropertyChanged(jq.Email);
            }
        }

        public string Imie
        {
            get => imie;
            set
            {
                if (string.Equals(imie, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                imie = value;
                OnPropertyChanged(jq.Imie);
            }
        }

        public string Nazwa
        {
            get => nazwa;
            set
            {
                if (string.Equals(nazwa, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                nazwa = value;
                OnPropertyChanged(jq.Nazwa);
            }
        }

        public string Nazwisko
        {
            get => nazwisko;
            set
            {
                if (string.Equals(nazwisko, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                nazwisko = value;
                OnPropertyChanged(jq.Nazwisko);
            }
        }

        public string Telefon
        {
            get => telefon;
            set
            {
                if (string.Equals(telefon, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                telefon = value;
                OnPropertyChanged(jq.Telefon);
            }
        }

        /// <summary>
        /// Field: places NonSerialized on the delegate field behind the event, so subscribers are
        /// not written out and the event is null after deserialization until handlers subscribe
        /// again.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means an unsubscribe on another thread cannot
            // make it null between the check and the call.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
