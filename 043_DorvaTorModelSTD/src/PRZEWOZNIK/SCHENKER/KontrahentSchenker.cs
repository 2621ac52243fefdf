/*
 * Stores thirteen string fields, each behind a setter that writes the value and raises
 * PropertyChanged only when it differs ordinally from the current one. CzyPusty reports whether
 * every field it checks is null, empty or whitespace, which lets a caller tell an untouched record
 * from a filled one. KontoSchenker creates two instances of this class in its constructor, so a
 * fresh instance starts with every field null and CzyPusty returning true.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    [Serializable]
    public class KontrahentSchenker : INotifyPropertyChanged
    {
        private string numerKlienta;

        private string numerLokalizacji;

        private string numerPaletowy;

        private string nazwa1;

        private string nazwa2;

        private string osobaKontaktowa;

        private string nIP;

        private string email;

        private string telefon;

        private string miejscowosc;

        private string kodKraju;

        private string ulica;

        private string kodPocztowy;

        /// <summary>
        /// Leaves every field null; nothing is validated or defaulted, so CzyPusty on a new
        /// instance returns true.
        /// </summary>
        public KontrahentSchenker()
        {
        }

        public string NumerKlienta
        {
            get
            {
                return numerKlienta;
            }

            set
            {
                // Ordinal equality compares character codes, so "ab" to "AB" raises the event and
                // so does null to "", since they are not equal; every setter below follows the
                // same rule.
                if (string.Equals(numerKlienta, value, StringComparison.Ordinal))
                {
                    return;
                }

                // The field is written before the event fires, so a handler that reads
                // NumerKlienta already sees the new value.
                numerKlienta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerKlienta)));
            }
        }

        public string NumerLokalizacji
        {
            get
            {
                return numerLokalizacji;
            }

            set
            {
                if (string.Equals(numerLokalizacji, value, StringComparison.Ordinal))
                {
                    return;
                }

                numerLokalizacji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerLokalizacji)));
            }
        }

        public string NumerPaletowy
        {
            get
            {
                return numerPaletowy;
            }

            set
            {
                if (string.Equals(numerPaletowy, value, StringComparison.Ordinal))
                {
                    return;
                }

                // No trimming or format check is applied: "  " is stored exactly as given, and
                // CzyPusty later treats it as blank.
                numerPaletowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerPaletowy)));
            }
        }

        public string Nazwa1
        {
            get
            {
                return nazwa1;
            }

            set
            {
                if (string.Equals(nazwa1, value, StringComparison.Ordinal))
                {
                    return;
                }

                nazwa1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa1)));
            }
        }

        public string Nazwa2
        {
            get
            {
                return nazwa2;
            }

            set
            {
                if (string.Equals(nazwa2, value, StringComparison.Ordinal))
                {
                    return;
                }

                nazwa2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa2)));
            }
        }

        public string OsobaKontaktowa
        {
            get
            {
                return osobaKontaktowa;
            }

            set
            {
                if (string.Equals(osobaKontaktowa, value, StringComparison.Ordinal))
                {
                    return;
                }

                osobaKontaktowa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(OsobaKontaktowa)));
            }
        }

        public string NIP
        {
            get
            {
                return nIP;
            }

            set
            {
                // NIP changes raise the event like the others, but CzyPusty never looks at this
                // field, so a record holding only NIP still counts as empty.
                if (string.Equals(nIP, value, StringComparison.Ordinal))
                {
                    return;
                }

                nIP = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NIP)));
            }
        }

        public string Email
        {
            get
            {
                return email;
            }

            set
            {
                if (string.Equals(email, value, StringComparison.Ordinal))
                {
                    return;
                }

                email = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Email)));
            }
        }

        public string Telefon
        {
            get
            {
                return telefon;
            }

            set
            {
                if (string.Equals(telefon, value, StringComparison.Ordinal))
                {
                    return;
                }

                telefon = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Telefon)));
            }
        }

        public string Miejscowosc
        {
            get
            {
                return miejscowosc;
            }

            set
            {
                if (string.Equals(miejscowosc, value, StringComparison.Ordinal))
                {
                    return;
                }

                miejscowosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Miejscowosc)));
            }
        }

        public string KodKraju
        {
            get
            {
                return kodKraju;
            }

            set
            {
                // Any string is accepted here, whatever its length or case; "pl" and "PL" are
                // different values and switching between them raises the event.
                if (string.Equals(kodKraju, value, StringComparison.Ordinal))
                {
                    return;
                }

                kodKraju = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodKraju)));
            }
        }

        public string Ulica
        {
            get
            {
                return ulica;
            }

            set
            {
                if (string.Equals(ulica, value, StringComparison.Ordinal))
                {
                    return;
                }

                ulica = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ulica)));
            }
        }

        public string KodPocztowy
        {
            get
            {
                return kodPocztowy;
            }

            set
            {
                if (string.Equals(kodPocztowy, value, StringComparison.Ordinal))
                {
                    return;
                }

                kodPocztowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodPocztowy)));
            }
        }

        /// <summary>
        /// Returns false as soon as one checked field holds a non-whitespace character, and true
        /// only when all twelve checked fields are null, empty or whitespace; NIP is the one
        /// property left out. Example: Nazwa1 = "  " with everything else null gives true, while
        /// Telefon = "1" alone gives false at the Telefon check.
        /// </summary>
        public bool CzyPusty()
        {
            // The order of checks affects only how soon the method returns, not its result, since
            // any single check is enough to decide false.
            if(!string.IsNullOrWhiteSpace(NumerKlienta))
            {
                return false;
            }

            if(!string.IsNullOrWhiteSpace(NumerPaletowy))
            {
                return false;
            }

            if(!string.IsNullOrWhiteSpace(NumerLokalizacji))
            {
                return false;
            }

            if(!string.IsNullOrWhiteSpace(Nazwa1))
            {
                return false;
            }

            if(!string.IsNullOrWhiteSpace(Nazwa2))
            {
                return false;
            }

            if(!string.IsNullOrWhiteSpace(OsobaKontaktowa))
            {
                return false;
            }

            if(!string.IsNullOrWhiteSpace(Ulica))
            {
                return false;
            }

            if(!string.IsNullOrWhiteSpace(Miejscowosc))
            {
                return false;
            }

            if (!string.IsNullOrWhiteSpace(KodKraju))
            {
                return false;
            }

            if(!string.IsNullOrWhiteSpace(KodPocztowy))
            {
                return false;
            }

            if (!string.IsNullOrWhiteSpace(Email))
            {
                return false;
            }

            if (!string.IsNullOrWhiteSpace(Telefon))
            {
                return false;
            }

            // Reached only when no checked field had content, which includes a freshly constructed
            // instance.
            return true;
        }

        /// <summary>
        /// NonSerialized keeps attached handlers out of serialized data, so handlers must be
        /// attached again after deserialization.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The event field is read once through ?., so with no handlers attached nothing is called
        /// and no exception occurs.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            this.PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
