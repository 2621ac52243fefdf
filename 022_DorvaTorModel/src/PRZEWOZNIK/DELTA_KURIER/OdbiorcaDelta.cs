/*
 * Holds fourteen text values and one flag in a serializable object that raises PropertyChanged
 * when any of them changes. Each setter returns early when the new value equals the stored one:
 * ordinal comparison for strings, == for the flag. Otherwise it stores the value and passes the
 * matching jq member to OnPropertyChanged. The fields are independent: setting CzyFirma neither
 * requires nor clears Nip, Nazwa, Imie or Nazwisko, and no value is checked or normalised.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER
{
    [Serializable]
    public class OdbiorcaDelta : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// All strings start as null and czyFirma as false, because the empty constructor assigns
        /// nothing.
        /// </summary>
        private string numer;
        private string numerZewnetrzny;
        private string nazwa;
        private bool czyFirma;
        private string nip;
        private string imie;
        private string nazwisko;
        private string kodKraju;
        private string kodPocztowy;
        private string miasto;
        private string ulica;
        private string numerDomu;
        private string numerLokalu;
        private string telefon;
        private string email;

        #endregion

        #region Constructors

        /// <summary>
        /// Filling a fresh instance through the setters raises one notification per value that
        /// differs from these defaults; assigning null to a string or false to CzyFirma raises
        /// nothing.
        /// </summary>
        public OdbiorcaDelta()
        {
        }

        #endregion

        #region Properties

        public string Numer
        {
            get { return numer; }
            set
            {
                // Null and "" are not equal under ordinal comparison, so setting "" on a fresh
                // object stores it and notifies.
                if (string.Equals(numer, value, StringComparison.Ordinal))
                {
                    return;
                }

                numer = value;
                OnPropertyChanged(jq.Numer);
            }
        }
        /// <summary>
        /// Kept apart from Numer; neither value is derived from or checked against the other.
        /// </summary>
        public string NumerZewnetrzny
        {
            get { return numerZewnetrzny; }
            set
            {
                if (string.Equals(numerZewnetrzny, value, StringComparison.Ordinal))
                {
                    return;
                }

                numerZewnetrzny = value;
                OnPropertyChanged(jq.NumerZewnetrzny);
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
        public bool CzyFirma
        {
            get { return czyFirma; }
            set
            {
                // Only a real flip notifies: setting true when already true returns here.
                if (czyFirma == value)
                {
                    return;
                }

                czyFirma = value;
                OnPropertyChanged(jq.CzyFirma);
            }
        }
        /// <summary>
        /// Stored as text, so leading zeros, dashes or spaces stay exactly as supplied.
        /// </summary>
        public string Nip
        {
            get { return nip; }
            set
            {
                if (string.Equals(nip, value, StringComparison.Ordinal))
                {
                    return;
                }

                nip = value;
                OnPropertyChanged(jq.Nip);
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
        public string KodKraju
        {
            get { return kodKraju; }
            set
            {
                // Case matters here, so changing "pl" to "PL" counts as a change and raises a
                // second notification.
                if (string.Equals(kodKraju, value, StringComparison.Ordinal))
                {
                    return;
                }

                kodKraju = value;
                OnPropertyChanged(jq.KodKraju);
            }
        }
        /// <summary>
        /// No format is imposed; "00-950" and "00950" are both accepted and compare as different.
        /// </summary>
        public string KodPocztowy
        {
            get { return kodPocztowy; }
            set
            {
                if (string.Equals(kodPocztowy, value, StringComparison.Ordinal))
                {
                    return;
                }

                kodPocztowy = value;
                OnPropertyChanged(jq.KodPocztowy);
            }
        }
        public string Miasto
        {
            get { return miasto; }
            set
            {
                if (string.Equals(miasto, value, StringComparison.Ordinal))
                {
                    return;
                }

                miasto = value;
                OnPropertyChanged(jq.Miasto);
            }
        }
        public string Ulica
        {
            get { return ulica; }
            set
            {
                if (string.Equals(ulica, value, StringComparison.Ordinal))
                {
                    return;
                }

                ulica = value;
                OnPropertyChanged(jq.Ulica);
            }
        }
        /// <summary>
        /// Kept as a string, so values such as "12A" or "3/5" are stored unchanged.
        /// </summary>
        public string NumerDomu
        {
            get { return numerDomu; }
            set
            {
                if (string.Equals(numerDomu, value, StringComparison.Ordinal))
                {
                    return;
                }

                numerDomu = value;
                OnPropertyChanged(jq.NumerDomu);
            }
        }
        /// <summary>
        /// May stay null when never set; nothing here substitutes an empty string.
        /// </summary>
        public string NumerLokalu
        {
            get { return numerLokalu; }
            set
            {
                if (string.Equals(numerLokalu, value, StringComparison.Ordinal))
                {
                    return;
                }

                numerLokalu = value;
                OnPropertyChanged(jq.NumerLokalu);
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

        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// Subscribers are left out of serialization; OnPropertyChanged's null check covers a
        /// deserialized object with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the event once into a local keeps the null check and the call on the same
            // delegate even if handlers change concurrently.
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }

        #endregion
    }
}
