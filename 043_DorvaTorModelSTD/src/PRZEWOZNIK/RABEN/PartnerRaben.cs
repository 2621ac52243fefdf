/*
 * Stores one Raben shipping party: name, short name, country code, city, postal code, street
 * address, contact person, e-mail and phone. Each setter raises PropertyChanged only when the
 * value really changes. CzyPusty reports whether the party carries any data, and GetAdres builds a
 * multi-line address text from the same fields. The event's backing field is not serialized, so
 * subscribers must attach again after deserialization.
 */
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN
{
    [Serializable]
    public class PartnerRaben : INotifyPropertyChanged
    {
        private string nazwaSkrocona;
        private string nazwa;
        private string kodKraju;
        private string miasto;
        private string kodPocztowy;
        private string adres;
        private string osobaKontaktowa;
        private string email;
        private string telefon;

        public PartnerRaben()
        {
        }

        public string NazwaSkrocona
        {
            get
            {
                return nazwaSkrocona;
            }

            set
            {
                // Ordinal comparison, so a change of letter case alone counts as a change and is
                // notified. Null and an empty string also count as different values.
                if (string.Equals(nazwaSkrocona, value, StringComparison.Ordinal))
                    return;
                nazwaSkrocona = value;
                OnPropertyChanged(ArgumentyZmian.NazwaSkrocona);
            }
        }
        public string Nazwa
        {
            get
            {
                return nazwa;
            }

            set
            {
                if (string.Equals(nazwa, value, StringComparison.Ordinal))
                    return;
                nazwa = value;
                OnPropertyChanged(ArgumentyZmian.Nazwa);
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
                if (string.Equals(kodKraju, value, StringComparison.Ordinal))
                    return;
                kodKraju = value;
                OnPropertyChanged(ArgumentyZmian.KodKraju);
            }
        }

        public string Miasto
        {
            get
            {
                return miasto;
            }

            set
            {
                if (string.Equals(miasto, value, StringComparison.Ordinal))
                    return;
                miasto = value;
                OnPropertyChanged(ArgumentyZmian.Miasto);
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
                    return;
                kodPocztowy = value;
                OnPropertyChanged(ArgumentyZmian.KodPocztowy);
            }
        }

        public string Adres
        {
            get
            {
                return adres;
            }

            set
            {
                if (string.Equals(adres, value, StringComparison.Ordinal))
                    return;
                adres = value;
                OnPropertyChanged(ArgumentyZmian.Adres);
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
                    return;
                osobaKontaktowa = value;
                OnPropertyChanged(ArgumentyZmian.OsobaKontaktowa);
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
                    return;
                email = value;
                OnPropertyChanged(ArgumentyZmian.Email);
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
                    return;
                telefon = value;
                OnPropertyChanged(ArgumentyZmian.Telefon);
            }
        }

        /// <summary>
        /// Returns false on the first field that holds any non-whitespace text. KodKraju is not
        /// checked, so a party that has only a country code still counts as empty.
        /// </summary>
        public bool CzyPusty()
        {
            if (!string.IsNullOrWhiteSpace(Nazwa))
                return false;
            if (!string.IsNullOrWhiteSpace(NazwaSkrocona))
                return false;
            if (!string.IsNullOrWhiteSpace(KodPocztowy))
                return false;
            if (!string.IsNullOrWhiteSpace(Adres))
                return false;
            if (!string.IsNullOrWhiteSpace(Miasto))
                return false;
            if (!string.IsNullOrWhiteSpace(OsobaKontaktowa))
                return false;
            if (!string.IsNullOrWhiteSpace(Email))
                return false;
            if (!string.IsNullOrWhiteSpace(Telefon))
                return false;
            return true;
        }
        public string GetAdres()
        {
            List<string> skladowe = new List<string>();
            // Name and contact person are each added only when they hold text, so either line may
            // be missing from the result.
            if (!string.IsNullOrWhiteSpace(Nazwa))
                skladowe.Add(Nazwa);
            if (!string.IsNullOrWhiteSpace(OsobaKontaktowa))
                skladowe.Add(OsobaKontaktowa);
            // This line is added even when country, postal code and city are all blank, and it
            // always ends with a trailing space. For example, country PL, postal code 12-345 and
            // city X give "PL 12-345 X ".
            skladowe.Add($"{KodKraju} {KodPocztowy} {Miasto} ");
            // Adres is added as it is, even when null or blank.
            skladowe.Add(Adres);
            // The parts are joined in the order name, contact person, location line, street
            // address, with Environment.NewLine as the separator.
            return Laczenie.ZlaczStringi(skladowe, Environment.NewLine);
        }

        #region INotifyPropertyChanged
        /// <summary>
        /// Not serialized, so serializing a partner does not also try to serialize its listeners.
        /// After deserialization the field is null until something subscribes.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler orig, prev;
                orig = this.propertyChanged;
                // Lock-free subscription: the new delegate is stored only if the field still
                // equals prev. If another thread changed it in between, CompareExchange returns
                // the newer value and the loop retries with it, so no concurrent add is lost.
                do
                {
                    prev = orig;
                    PropertyChangedEventHandler upd = (PropertyChangedEventHandler)Delegate.Combine(prev, value);
                    orig = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, upd, prev);
                }
                while (orig != prev);
            }

            remove
            {
                PropertyChangedEventHandler orig, prev;
                orig = this.propertyChanged;
                do
                {
                    prev = orig;
                    // Delegate.Remove returns prev unchanged when the handler was never added, so
                    // the exchange succeeds and nothing changes.
                    PropertyChangedEventHandler upd = (PropertyChangedEventHandler)Delegate.Remove(prev, value);
                    orig = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, upd, prev);
                }
                while (orig != prev);
            }
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The field is copied to a local first, so a handler removed on another thread between
            // the null check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = this.propertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
        #endregion
    }
}
