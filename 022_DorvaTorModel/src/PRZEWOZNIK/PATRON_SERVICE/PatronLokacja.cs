/*
 * Holds an address and contact record as a bindable model. Each setter compares the new value with
 * the stored one and raises PropertyChanged only when the value really changes. The events use
 * shared argument instances from EventArgsCache. String comparisons are ordinal, so a change in
 * letter case counts as a change, and null and empty string are different values. OdbiorcaPatron
 * builds on the same record, adds a Nick field and raises its change through the inherited
 * protected method.
 */
using System;
using System.Xml.Serialization;
using DorvaTor.Model.UTILS;

namespace DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE
{
    /// <summary>
    /// The Serializable attribute lets the whole record be stored with binary serialization. Every
    /// private field below is part of that stored shape, so renaming a field affects data that was
    /// already stored.
    /// </summary>
    [Serializable]
    public class LokacjaPatron : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Every field keeps its default until a setter runs. Strings therefore start as null and
        /// _czyFirma starts as false.
        /// </summary>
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

        public LokacjaPatron() //! KONSTRUKTOR DOMYŚLNY
        {
        }

        public string KodKraju
        {
            get { return _kodKraju; }
            set
            {
                // Ordinal equality means "Warszawa" replacing "warszawa" raises the event, while
                // assigning the same text again is ignored. null replacing "" also raises the
                // event, because the two are not equal here.
                if (String.Equals(_kodKraju, value, StringComparison.Ordinal)) return;
                _kodKraju = value;
                OnPropertyChanged(EventArgsCache.KodKraju);
            }
        }

        public string KodPocztowy
        {
            get { return _kodPocztowy; }
            set
            {
                if (String.Equals(_kodPocztowy, value, StringComparison.Ordinal)) return;
                _kodPocztowy = value;
                OnPropertyChanged(EventArgsCache.KodPocztowy);
            }
        }

        public string Miasto
        {
            get { return _miasto; }
            set
            {
                if (String.Equals(_miasto, value, StringComparison.Ordinal)) return;
                _miasto = value;
                OnPropertyChanged(EventArgsCache.Miasto);
            }
        }

        public string NazwaUlicy
        {
            get { return _nazwaUlicy; }
            set
            {
                if (String.Equals(_nazwaUlicy, value, StringComparison.Ordinal)) return;
                _nazwaUlicy = value;
                OnPropertyChanged(EventArgsCache.NazwaUlicy);
            }
        }

        public string NumerDomu
        {
            get { return _numerDomu; }
            set
            {
                if (String.Equals(_numerDomu, value, StringComparison.Ordinal)) return;
                _numerDomu = value;
                OnPropertyChanged(EventArgsCache.NumerDomu);
            }
        }

        public string NumerLokalu
        {
            get { return _numerLokalu; }
            set
            {
                if (String.Equals(_numerLokalu, value, StringComparison.Ordinal)) return;

                _numerLokalu = value;
                OnPropertyChanged(EventArgsCache.NumerLokalu);
            }
        }

        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                if (String.Equals(_nazwa, value, StringComparison.Ordinal)) return;
                _nazwa = value;
                OnPropertyChanged(EventArgsCache.Nazwa);
            }
        }

        public bool CzyFirma
        {
            get { return _czyFirma; }
            set
            {
                // Value types are compared with ==, so assigning false to a record that already
                // holds false raises nothing.
                if (value == _czyFirma) return;
                _czyFirma = value;
                OnPropertyChanged(EventArgsCache.CzyFirma);
            }
        }

        public string Nazwisko
        {
            get { return _nazwisko; }
            set
            {
                if (String.Equals(_nazwisko, value, StringComparison.Ordinal)) return;
                _nazwisko = value;
                OnPropertyChanged(EventArgsCache.Nazwisko);
            }
        }

        public string Telefon
        {
            get { return _telefon; }
            set
            {
                if (String.Equals(_telefon, value, StringComparison.Ordinal)) return;
                _telefon = value;
                OnPropertyChanged(EventArgsCache.Telefon);
            }
        }

        public string Email
        {
            get { return _email; }
            set
            {
                if (String.Equals(_email, value, StringComparison.Ordinal)) return;
                _email = value;
                OnPropertyChanged(EventArgsCache.Email);
            }
        }

        /// <summary>
        /// The street name, house number and flat number are passed in that order to
        /// StringUtils.GetUlicaZNumerem, and its result is returned unchanged. How null or empty
        /// parts are joined is decided inside that helper.
        /// </summary>
        public string GetAdres()
        {
            return StringUtils.GetUlicaZNumerem(this.NazwaUlicy, this.NumerDomu, this.NumerLokalu);
        }

        #region INotifyPropertyChanged Support

        /// <summary>
        /// The field: target puts NonSerialized on the delegate field that backs the event.
        /// Subscribers such as UI bindings are therefore left out when the object is serialized,
        /// and a deserialized copy starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local first. If the last subscriber detaches between the
            // null check and the call, the call still uses a non-null delegate.
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }

        #endregion
    }


    /// <summary>
    /// Derived classes cannot raise the base class event directly. Nick therefore goes through the
    /// base class's protected OnPropertyChanged and uses the same change-only rule as the inherited
    /// properties.
    /// </summary>
    public class OdbiorcaPatron : LokacjaPatron
    {
        private string _nick;

        public string Nick
        {
            get { return _nick; }
            set
            {
                if (String.Equals(_nick, value, StringComparison.Ordinal)) return;
                _nick = value;
                OnPropertyChanged(EventArgsCache.Nick);
            }
        }
    }
}
