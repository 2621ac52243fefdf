/*
 * Keeps eleven string values, Nazwa through Telefon, in a binary-serializable object. Every setter
 * follows one pattern: if the new value is ordinally equal to the stored one, it returns early;
 * otherwise it stores the value and raises PropertyChanged. A binding that writes back an
 * unchanged value therefore causes no event. The event field is excluded from serialization, so a
 * serialized copy carries the data but no listeners.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.PEKAES
{
    [Serializable]
    public class KontrahentPekaes : INotifyPropertyChanged
    {
        /// <summary>
        /// All fields start as null, and nothing here fills or checks them, so readers must allow
        /// null for any of them.
        /// </summary>
        private string f_Nazwa;
        private string f_Symbol;
        private string f_KodKraju;
        private string f_KodPocztowy;
        private string f_Miasto;
        private string f_Ulica;
        private string f_NumerDomu;
        private string f_NumerLokalu;
        private string f_OsKontaktowa;
        private string f_Email;
        private string f_Telefon;

        public string Nazwa
        {
            get
            {
                return this.f_Nazwa;
            }
            set
            {
                // No trimming or case folding happens before the comparison. Setting Nazwa from
                // "ab" to "ab " stores the new value and notifies, while setting it to "ab " again
                // does nothing.
                if (string.Equals(this.f_Nazwa, value, StringComparison.Ordinal))
                    return;
                this.f_Nazwa = value;
                this.OnPropertyChanged(jq.Nazwa);
            }
        }

        public string Symbol
        {
            get
            {
                return this.f_Symbol;
            }
            set
            {
                if (string.Equals(this.f_Symbol, value, StringComparison.Ordinal))
                    return;
                this.f_Symbol = value;
                this.OnPropertyChanged(jq.Symbol);
            }
        }

        public string KodKraju
        {
            get
            {
                return this.f_KodKraju;
            }
            set
            {
                // KodKraju and KodPocztowy accept any string with no format or length check. An
                // empty string is stored and notified like any other change from null.
                if (string.Equals(this.f_KodKraju, value, StringComparison.Ordinal))
                    return;
                this.f_KodKraju = value;
                this.OnPropertyChanged(jq.KodKraju);
            }
        }

        public string KodPocztowy
        {
            get
            {
                return this.f_KodPocztowy;
            }
            set
            {
                if (string.Equals(this.f_KodPocztowy, value, StringComparison.Ordinal))
                    return;
                this.f_KodPocztowy = value;
                this.OnPropertyChanged(jq.KodPocztowy);
            }
        }

        public string Miasto
        {
            get
            {
                return this.f_Miasto;
            }
            set
            {
                if (string.Equals(this.f_Miasto, value, StringComparison.Ordinal))
                    return;
                this.f_Miasto = value;
                this.OnPropertyChanged(jq.Miasto);
            }
        }

        public string Ulica
        {
            get
            {
                return this.f_Ulica;
            }
            set
            {
                if (string.Equals(this.f_Ulica, value, StringComparison.Ordinal))
                    return;
                this.f_Ulica = value;
                this.OnPropertyChanged(jq.Ulica);
            }
        }

        public string NumerDomu
        {
            get
            {
                return this.f_NumerDomu;
            }
            set
            {
                // NumerDomu and NumerLokalu are strings, not numbers, so values such as "12A" are
                // kept exactly as given.
                if (string.Equals(this.f_NumerDomu, value, StringComparison.Ordinal))
                    return;
                this.f_NumerDomu = value;
                this.OnPropertyChanged(jq.NumerDomu);
            }
        }

        public string NumerLokalu
        {
            get
            {
                return this.f_NumerLokalu;
            }
            set
            {
                if (string.Equals(this.f_NumerLokalu, value, StringComparison.Ordinal))
                    return;
                this.f_NumerLokalu = value;
                this.OnPropertyChanged(jq.NumerLokalu);
            }
        }

        public string OsKontaktowa
        {
            get
            {
                return this.f_OsKontaktowa;
            }
            set
            {
                if (string.Equals(this.f_OsKontaktowa, value, StringComparison.Ordinal))
                    return;
                this.f_OsKontaktowa = value;
                this.OnPropertyChanged(jq.OsKontaktowa);
            }
        }

        public string Email
        {
            get
            {
                return this.f_Email;
            }
            set
            {
                if (string.Equals(this.f_Email, value, StringComparison.Ordinal))
                    return;
                this.f_Email = value;
                this.OnPropertyChanged(jq.Email);
            }
        }

        public string Telefon
        {
            get
            {
                return this.f_Telefon;
            }
            set
            {
                if (string.Equals(this.f_Telefon, value, StringComparison.Ordinal))
                    return;
                this.f_Telefon = value;
                this.OnPropertyChanged(jq.Telefon);
            }
        }

        /// <summary>
        /// Excluding the event's backing field keeps listeners, which may not be serializable, out
        /// of the serialized data. After deserialization the event starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate to a local before the null check, so a handler removed on another
        /// thread between the check and the call cannot cause a NullReferenceException. Handlers
        /// run synchronously inside the setter after the new value is stored, so an exception from
        /// a handler reaches the caller with the change already made.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged == null)
                return;
            propertyChanged(this, eventArgs);
        }
    }
}
