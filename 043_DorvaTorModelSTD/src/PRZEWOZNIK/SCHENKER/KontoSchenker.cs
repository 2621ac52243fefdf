/*
 * Holds one account's settings as three strings, three flags and two nested KontrahentSchenker
 * records, each property raising PropertyChanged only when the new value differs from the stored
 * one. The constructor makes WalidacjaWlasna true and creates both nested records, so DaneNadawcy
 * and DanePlatnika start non-null. [Serializable] lets the whole object graph, nested records
 * included, be serialized, while the event's backing field is excluded.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    [Serializable]
    public class KontoSchenker : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {

        private string login;

        private string haslo;

        private bool waliadacjaWlasna;

        private bool wymuszajUfanieCertyfikatom;

        private string numerKlienta;

        private KontrahentSchenker daneNadawcy;

        private bool innyPlatnik;

        private KontrahentSchenker danePlatnika;

        public KontoSchenker()
        {
            // Runs before any handler can be attached, so the PropertyChanged raised here goes
            // unheard; a new account thus starts with WalidacjaWlasna true while the other two
            // flags stay false.
            WalidacjaWlasna = true;
            // Creating both records up front lets callers read fields such as DaneNadawcy.Nazwa1
            // on a fresh account without a null check.
            DaneNadawcy = new KontrahentSchenker();
            DanePlatnika = new KontrahentSchenker();
        }

        public string Login
        {
            get
            {
                return login;
            }

            set
            {
                // Ordinal comparison is case-sensitive, so changing "user" to "User" raises the
                // event, and null versus "" also counts as a change; the other string setters here
                // follow the same rule.
                if (string.Equals(login, value, StringComparison.Ordinal))
                {
                    return;
                }

                login = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Login)));
            }
        }

        public string Haslo
        {
            get
            {
                return haslo;
            }

            set
            {
                if (string.Equals(haslo, value, StringComparison.Ordinal))
                {
                    return;
                }

                haslo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Haslo)));
            }
        }

        public bool WalidacjaWlasna
        {
            get
            {
                return waliadacjaWlasna;
            }

            set
            {
                if (waliadacjaWlasna == value)
                {
                    return;
                }

                waliadacjaWlasna = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WalidacjaWlasna)));
            }
        }

        public bool WymuszajUfanieCertyfikatom
        {
            get
            {
                return wymuszajUfanieCertyfikatom;
            }

            set
            {
                if (wymuszajUfanieCertyfikatom == value)
                {
                    return;
                }

                wymuszajUfanieCertyfikatom = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WymuszajUfanieCertyfikatom)));
            }
        }

        public string NumerKlienta
        {
            get
            {
                return numerKlienta;
            }

            set
            {
                if (string.Equals(numerKlienta, value, StringComparison.Ordinal))
                {
                    return;
                }

                numerKlienta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerKlienta)));
            }
        }

        public KontrahentSchenker DaneNadawcy
        {
            get
            {
                return daneNadawcy;
            }

            set
            {
                // KontrahentSchenker does not override Equals, so this compares references:
                // assigning a different instance with identical fields still raises the event, and
                // edits made inside the current instance raise nothing on this account because no
                // handler is attached to its PropertyChanged.
                if (object.Equals(daneNadawcy, value))
                {
                    return;
                }

                daneNadawcy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DaneNadawcy)));
            }
        }

        public bool InnyPlatnik
        {
            get
            {
                return innyPlatnik;
            }

            set
            {
                if (innyPlatnik == value)
                {
                    return;
                }

                // Stored independently of DanePlatnika: changing it leaves DanePlatnika untouched,
                // and DanePlatnika stays non-null even while this flag is false.
                innyPlatnik = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(InnyPlatnik)));
            }
        }

        public KontrahentSchenker DanePlatnika
        {
            get
            {
                return danePlatnika;
            }

            set
            {
                if (object.Equals(danePlatnika, value))
                {
                    return;
                }

                danePlatnika = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DanePlatnika)));
            }
        }

        /// <summary>
        /// NonSerialized on the event's backing field keeps subscribers out of serialized data, so
        /// after deserialization the event starts with no handlers.
        /// </summary>
        [field:NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            this.PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
