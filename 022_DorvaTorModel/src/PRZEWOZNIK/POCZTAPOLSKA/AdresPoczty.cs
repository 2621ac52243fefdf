/*
 * Holds one postal address with contact data and reports every real change through
 * INotifyPropertyChanged. Each setter compares the new value with the stored one by ordinal string
 * comparison, and only on a difference stores it and calls RaisePropertyChanged.
 * RaisePropertyChanged reads the shared handler field once and invokes it. Subscribers are added
 * and removed by a lock-free compare-and-swap loop on that same field. GetTelefony reads Telefon
 * and Mobile to build one phone string.
 */
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    [Serializable]
    public class AdresPoczty : INotifyPropertyChanged
    {
        /// <summary>
        /// _nazwa through _nip are written only by the matching setters in this class, so every
        /// change made through the properties raises PropertyChanged.
        /// </summary>
        private string _nazwa;
        private string _nazwa2;
        private string _ulica;
        private string _numerDomu;
        private string _numerLokalu;
        private string _miejscowosc;
        private string _kodPocztowy;
        private string _kraj;
        private string _telefon;
        private string _mobile;
        private string _email;
        private string _osobaKontaktowa;
        private string _nip;
        /// <summary>
        /// Left out of serialized state, so a deserialized copy starts with no subscribers.
        /// RaisePropertyChanged then does nothing until one attaches again.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        public string Nazwa
        {
            get
            {
                return this._nazwa;
            }
            set
            {
                // Ordinal comparison is case-sensitive and handles null: setting null over null,
                // or "Ab" over "Ab", raises nothing. Setting "ab" over "Ab", or "" over null,
                // counts as a change and notifies. Every setter below uses the same rule.
                if (string.Equals(this._nazwa, value, StringComparison.Ordinal))
                    return;
                this._nazwa = value;
                this.RaisePropertyChanged(nameof (Nazwa));
            }
        }

        public string Nazwa2
        {
            get
            {
                return this._nazwa2;
            }
            set
            {
                if (string.Equals(this._nazwa2, value, StringComparison.Ordinal))
                    return;
                this._nazwa2 = value;
                this.RaisePropertyChanged(nameof (Nazwa2));
            }
        }

        public string Ulica
        {
            get
            {
                return this._ulica;
            }
            set
            {
                if (string.Equals(this._ulica, value, StringComparison.Ordinal))
                    return;
                this._ulica = value;
                this.RaisePropertyChanged(nameof (Ulica));
            }
        }

        public string NumerDomu
        {
            get
            {
                return this._numerDomu;
            }
            set
            {
                if (string.Equals(this._numerDomu, value, StringComparison.Ordinal))
                    return;
                this._numerDomu = value;
                this.RaisePropertyChanged(nameof (NumerDomu));
            }
        }

        public string NumerLokalu
        {
            get
            {
                return this._numerLokalu;
            }
            set
            {
                if (string.Equals(this._numerLokalu, value, StringComparison.Ordinal))
                    return;
                this._numerLokalu = value;
                this.RaisePropertyChanged(nameof (NumerLokalu));
            }
        }

        public string Miejscowosc
        {
            get
            {
                return this._miejscowosc;
            }
            set
            {
                if (string.Equals(this._miejscowosc, value, StringComparison.Ordinal))
                    return;
                this._miejscowosc = value;
                this.RaisePropertyChanged(nameof (Miejscowosc));
            }
        }

        public string KodPocztowy
        {
            get
            {
                return this._kodPocztowy;
            }
            set
            {
                if (string.Equals(this._kodPocztowy, value, StringComparison.Ordinal))
                    return;
                this._kodPocztowy = value;
                this.RaisePropertyChanged(nameof (KodPocztowy));
            }
        }

        public string Kraj
        {
            get
            {
                return this._kraj;
            }
            set
            {
                if (string.Equals(this._kraj, value, StringComparison.Ordinal))
                    return;
                this._kraj = value;
                this.RaisePropertyChanged(nameof (Kraj));
            }
        }

        public string Telefon
        {
            get
            {
                return this._telefon;
            }
            set
            {
                if (string.Equals(this._telefon, value, StringComparison.Ordinal))
                    return;
                this._telefon = value;
                this.RaisePropertyChanged(nameof (Telefon));
            }
        }

        public string Mobile
        {
            get
            {
                return this._mobile;
            }
            set
            {
                if (string.Equals(this._mobile, value, StringComparison.Ordinal))
                    return;
                this._mobile = value;
                this.RaisePropertyChanged(nameof (Mobile));
            }
        }

        public string Email
        {
            get
            {
                return this._email;
            }
            set
            {
                if (string.Equals(this._email, value, StringComparison.Ordinal))
                    return;
                this._email = value;
                this.RaisePropertyChanged(nameof (Email));
            }
        }

        public string OsobaKontaktowa
        {
            get
            {
                return this._osobaKontaktowa;
            }
            set
            {
                if (string.Equals(this._osobaKontaktowa, value, StringComparison.Ordinal))
                    return;
                this._osobaKontaktowa = value;
                this.RaisePropertyChanged(nameof (OsobaKontaktowa));
            }
        }

        public string NIP
        {
            get
            {
                return this._nip;
            }
            set
            {
                if (string.Equals(this._nip, value, StringComparison.Ordinal))
                    return;
                this._nip = value;
                this.RaisePropertyChanged(nameof (NIP));
            }
        }

        /// <summary>
        /// Puts the landline first and the mobile second, skipping any that is null or empty, and
        /// passes the list to Laczenie.ZlaczStringi with ", " as separator. With Telefon "22 100"
        /// and Mobile null only one entry goes in. With neither set, the list passed on is empty.
        /// </summary>
        public string GetTelefony()
        {
            List<string> list = new List<string>();
            if (!string.IsNullOrEmpty(this.Telefon))
                list.Add(this.Telefon);
            if (!string.IsNullOrEmpty(this.Mobile))
                list.Add(this.Mobile);
            return Laczenie.ZlaczStringi(list, ", ");
        }

        /// <summary>
        /// The accessors update _propertyChanged without a lock. Each pass reads the current
        /// delegate, builds a combined one and publishes it with CompareExchange only if the field
        /// still holds the value that was read. If another thread changed it meanwhile,
        /// CompareExchange returns that newer delegate, which differs from comparand, so the loop
        /// retries from it and no concurrent subscription is lost.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler changedEventHandler = this._propertyChanged;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = changedEventHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    changedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._propertyChanged, newHandler, comparand);
                }
                while (changedEventHandler != comparand);
            }
            // Same retry loop with Delegate.Remove. Removing a handler that was never added leaves
            // the delegate unchanged. Removing the last one leaves null, which
            // RaisePropertyChanged treats as no subscribers.
            remove
            {
                PropertyChangedEventHandler changedEventHandler = this._propertyChanged;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = changedEventHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    changedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._propertyChanged, newHandler, comparand);
                }
                while (changedEventHandler != comparand);
            }
        }

        /// <summary>
        /// Wraps the name in new event args; the setters pass nameof, so the name always matches
        /// the property.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            this.RaisePropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the field into a local first means a concurrent remove that sets it to null
            // between the check and the call cannot cause a NullReferenceException. A handler
            // removed after the copy may still receive this one call.
            PropertyChangedEventHandler propertyChanged = this._propertyChanged;
            if (propertyChanged == null)
                return;
            propertyChanged(this, eventArgs);
        }
    }
}
