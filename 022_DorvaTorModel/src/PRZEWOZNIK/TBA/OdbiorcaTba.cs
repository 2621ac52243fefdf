/*
 * Keeps fourteen strings and one flag, CzyFirma, for a single record, and raises PropertyChanged
 * whenever a setter receives a value different from the stored one. Strings are compared ordinally
 * and the flag with ==, so assigning an equal value is silent. The full constructor routes all
 * fifteen values through the setters, while the empty one leaves every string null and CzyFirma
 * false. The event delegate is excluded from serialization, so a deserialized copy has no
 * listeners until handlers subscribe again.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.TBA
{
    [Serializable]
    public class OdbiorcaTba : INotifyPropertyChanged
    {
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
        
        /// <summary>
        /// The parameters are in alphabetical order, not the order of the fields above, and
        /// fourteen of them are strings. A call that swaps, for example, kodPocztowy and miasto
        /// compiles and stores each value in the wrong property. Values go through the setters, but
        /// no subscriber can exist yet, so no notification is observed.
        /// </summary>
        public OdbiorcaTba(bool czyFirma, string email, string imie, string kodKraju, string kodPocztowy, string miasto, string nazwa, string nazwisko, string nip, string numer, string numerDomu, string numerLokalu, string numerZewnetrzny, string telefon, string ulica)
        {
            CzyFirma = czyFirma;
            Email = email;
            Imie = imie;
            KodKraju = kodKraju;
            KodPocztowy = kodPocztowy;
            Miasto = miasto;
            Nazwa = nazwa;
            Nazwisko = nazwisko;
            Nip = nip;
            Numer = numer;
            NumerDomu = numerDomu;
            NumerLokalu = numerLokalu;
            NumerZewnetrzny = numerZewnetrzny;
            Telefon = telefon;
            Ulica = ulica;
        }
        /// <summary>
        /// Every string starts null and CzyFirma false. The first non-null value given to each
        /// string property therefore notifies, because null never equals a non-null string.
        /// </summary>
        public OdbiorcaTba()
        { }

        public string Numer
        {
            get => numer;
            set
            {
                if (string.Equals(numer, value, StringComparison.Ordinal))
                {
                    return;
                }

                numer = value;
                OnPropertyChanged(jq.Numer);
            }
        }
        public string NumerZewnetrzny
        {
            get => numerZewnetrzny;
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
            get => nazwa;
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
            get => czyFirma;
            set
            {
                // A bool has only two values, so reaching the notification means the flag was
                // flipped.
                if (czyFirma == value)
                {
                    return;
                }

                czyFirma = value;
                OnPropertyChanged(jq.CzyFirma);
            }
        }
        public string Nip
        {
            get => nip;
            set
            {
                // The value is stored exactly as given, with no trimming or format check, so
                // "123-456" and "123456" are different values and switching between them notifies.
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
            get => imie;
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
            get => nazwisko;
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
            get => kodKraju;
            set
            {
                if (string.Equals(kodKraju, value, StringComparison.Ordinal))
                {
                    return;
                }

                kodKraju = value;
                OnPropertyChanged(jq.KodKraju);
            }
        }
        public string KodPocztowy
        {
            get => kodPocztowy;
            set
            {
                // The ordinal comparison counts whitespace, so "00-950" and "00-950 " differ.
                // Assigning one over the other replaces the value and notifies.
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
            get => miasto;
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
            get => ulica;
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
        public string NumerDomu
        {
            get => numerDomu;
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
        public string NumerLokalu
        {
            get => numerLokalu;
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
            get => telefon;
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
            get => email;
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

        /// <summary>
        /// Subscribers are not serialized with the object, so after deserialization this event is
        /// null and OnPropertyChanged raises nothing until handlers are attached again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy keeps a concurrent unsubscribe from turning the delegate null between
            // the null check and the invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
