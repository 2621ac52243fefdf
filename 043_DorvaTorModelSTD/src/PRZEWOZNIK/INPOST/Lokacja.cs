/*
 * Holds one address and contact party for an InPost shipment and reports each field change through
 * INotifyPropertyChanged. Each setter compares with the stored value first and raises
 * PropertyChanged only on a real change, passing a PropertyChangedEventArgs taken from
 * EventArgsCache. GetAdres assembles a one-line street address, and OdbiorcaInPost extends the
 * same pattern with a Nick property.
 */
using System.Runtime.CompilerServices;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.INPOST
{
    [System.Serializable]
    public class Lokacja : INotifyPropertyChanged
    {
        private string _kodKraju;
        private string _kodPocztowy;
        private string _miasto;
        private string _nazwaUlicy;
        private string _numerDomu;
        private string _numerLokalu;
        private string _nazwa;
        private bool _czyFirma;
        private string _nazwisko;
        private string _telefon;
        private string _email;

        public Lokacja()
        {
        }

        public string KodKraju
        {
            get => _kodKraju;
            set
            {
                // string.Equals is ordinal and accepts nulls, so an identical value or null over
                // null raises nothing, while a change only in letter case does.
                if (string.Equals(_kodKraju, value))
                    return;

                _kodKraju = value;
                OnPropertyChanged(EventArgsCache.KodKraju);
            }
        }
        public string KodPocztowy
        {
            get => _kodPocztowy;
            set
            {
                if (string.Equals(_kodPocztowy, value))
                    return;

                _kodPocztowy = value;
                OnPropertyChanged(EventArgsCache.KodPocztowy);
            }
        }
        public string Miasto
        {
            get => _miasto;
            set
            {
                if (string.Equals(_miasto, value))
                    return;

                _miasto = value;
                OnPropertyChanged(EventArgsCache.Miasto);
            }
        }
        public string NazwaUlicy
        {
            get => _nazwaUlicy;
            set
            {
                if (string.Equals(_nazwaUlicy, value))
                    return;

                _nazwaUlicy = value;
                OnPropertyChanged(EventArgsCache.NazwaUlicy);
            }
        }
        public string NumerDomu
        {
            get => _numerDomu;
            set
            {
                if (string.Equals(_numerDomu, value))
                    return;

                _numerDomu = value;
                OnPropertyChanged(EventArgsCache.NumerDomu);
            }
        }
        public string NumerLokalu
        {
            get => _numerLokalu;
            set
            {
                if (string.Equals(_numerLokalu, value))
                    return;

                _numerLokalu = value;
                OnPropertyChanged(EventArgsCache.NumerLokalu);
            }
        }
        public string Nazwa
        {
            get => _nazwa;
            set
            {
                if (string.Equals(_nazwa, value))
                    return;

                _nazwa = value;
                OnPropertyChanged(EventArgsCache.Nazwa);
            }
        }
        public bool CzyFirma
        {
            get => _czyFirma;
            set
            {
                if (_czyFirma == value)
                    return;

                _czyFirma = value;
                OnPropertyChanged(EventArgsCache.CzyFirma);
            }
        }
        public string Nazwisko
        {
            get => _nazwisko;
            set
            {
                if (string.Equals(_nazwisko, value))
                    return;

                _nazwisko = value;
                OnPropertyChanged(EventArgsCache.Nazwisko);
            }
        }
        public string Telefon
        {
            get => _telefon;
            set
            {
                if (string.Equals(_telefon, value))
                    return;

                _telefon = value;
                OnPropertyChanged(EventArgsCache.Telefon);
            }
        }
        public string Email
        {
            get => _email;
            set
            {
                if (string.Equals(_email, value))
                    return;

                _email = value;
                OnPropertyChanged(EventArgsCache.Email);
            }
        }

        /// <summary>
        /// Starts from the street and appends the house number after a space and the flat number
        /// after " m. ", skipping parts that are null or whitespace. Polna, 5 and 3 give "Polna 5
        /// m. 3", and a missing flat gives "Polna 5". With no street the result starts with the
        /// separator, as in " 5", and with nothing set it returns NazwaUlicy as is, possibly null.
        /// </summary>
        public string GetAdres()
        {
            var adres = NazwaUlicy;
            if (!string.IsNullOrWhiteSpace(NumerDomu))
            {
                adres = adres + " " + NumerDomu;
            }
            if (!string.IsNullOrWhiteSpace(NumerLokalu))
            {
                adres = adres + " m. " + NumerLokalu;
            }

            return adres;
        }

        /// <summary>
        /// The event's backing field is excluded from binary serialization, so subscribers are not
        /// pulled into the serialized graph and a deserialized Lokacja starts with no handlers.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected so subclasses such as OdbiorcaInPost can raise notifications; the
        /// null-conditional invoke does nothing when nobody is subscribed.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }

    /// <summary>
    /// Recipient variant adding Nick, which follows the same compare-then-notify rule as the
    /// inherited properties.
    /// </summary>
    public class OdbiorcaInPost : Lokacja
    {
        private string _nick;
        public string Nick
        {
            get => _nick;
            set
            {
                if (string.Equals(_nick, value))
                    return;

                _nick = value;
                OnPropertyChanged(EventArgsCache.Nick);
            }
        }
    }
}
