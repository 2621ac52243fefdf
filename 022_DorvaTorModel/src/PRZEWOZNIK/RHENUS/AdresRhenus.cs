/*
 * Holds one address as seven string fields: name, street address, postal code, country, city,
 * phone and e-mail. The object can be serialized and bound to a UI. Each setter stores a value
 * only when it differs ordinally from the current one, then raises PropertyChanged, so listeners
 * hear only real changes. Waliduj checks field lengths and required fields and reports every
 * problem found.
 */
using System;
using System.ComponentModel;
using System.Text;

namespace DorvaTor.Model.PRZEWOZNIK.RHENUS
{
    /// <summary>
    /// Serialization copies the seven string fields. The handler field below is excluded, so a
    /// deserialized copy starts with no listeners.
    /// </summary>
    [Serializable] 
    public class AdresRhenus : INotifyPropertyChanged
    {
        string nazwa;
        string adres;
        string kodPocztowy;
        string kraj;
        string miasto;
        string telefon;
        string email;
        /// <summary>
        /// Excluded from serialization so subscribed objects are not dragged into the serialized
        /// graph. After deserialization this field is null until someone subscribes again.
        /// </summary>
        [NonSerialized]
        PropertyChangedEventHandler propertyChanged;

        public AdresRhenus()
        {
            
        }
        public string Nazwa
        {
            get
            {
                return nazwa;
            }
            set
            {
                // Ordinal comparison is case-sensitive and treats two nulls as equal. Re-setting
                // the same text raises nothing, while replacing "abc" with "ABC" stores the value
                // and notifies. The other six setters follow the same pattern.
                if (string.Equals(nazwa, value, StringComparison.Ordinal))
                    return;
                nazwa = value;
                OnPropertyChanged(jq.Nazwa);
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
                OnPropertyChanged(jq.Adres);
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
                OnPropertyChanged(jq.KodPocztowy);
            }
        }
        public string Kraj
        {
            get
            {
                return kraj;
            }
            set
            {
                if (string.Equals(kraj, value, StringComparison.Ordinal))
                    return;
                kraj = value;
                OnPropertyChanged(jq.Kraj);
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
                OnPropertyChanged(jq.Miasto);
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
                OnPropertyChanged(jq.Telefon);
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
                OnPropertyChanged(jq.Email);
            }
        }
        /// <summary>
        /// Collects every rule violation rather than stopping at the first, one message per line,
        /// and returns an empty string when the address passes. Callers should therefore test the
        /// result for emptiness, not for null.
        /// </summary>
        public string Waliduj()
        {
            StringBuilder message = new StringBuilder();
            // Each length check skips null values. A missing required value is reported by the
            // final check instead, so null never yields a length message.
            if (Nazwa != null && Nazwa.Length > 200)
                message.AppendLine("Nazwa nie może być dłuższa niż 200 znaków: " + Nazwa);
            if (Miasto != null && Miasto.Length > 150)
                message.AppendLine("Miasto nie może być dłuższe niż 150 znaków: " + Miasto);
            if (KodPocztowy != null && KodPocztowy.Length > 20)
                message.AppendLine("Kod pocztowy nie może być dłuższy niż 20 znaków: " + KodPocztowy);
            // Country is limited to two characters: "PL" passes, while "POL" adds a line.
            if (Kraj != null && Kraj.Length > 2)
                message.AppendLine("Kod kraju nie może być dłuższy niż 2 znaki: " + Kraj);
            if (Adres != null && Adres.Length > 250)
                message.AppendLine("Adres nie może być dłuższy niż 250 znaków: " + Adres);
            if (Telefon != null && Telefon.Length > 80)
                message.AppendLine("Tlefon nie może być dłuższy niż 80 znaków: " + Telefon);
            if (Email != null && Email.Length > 200)
                message.AppendLine("E-mail nie może być dłuższy niż 200 znaków: " + Email);
            // Only these five fields are required; Telefon and Email may be null or blank. A
            // whitespace-only Nazwa passes its length check but fails here, producing this single
            // combined message.
            if (string.IsNullOrWhiteSpace(Nazwa) || string.IsNullOrWhiteSpace(Miasto) || string.IsNullOrWhiteSpace(KodPocztowy) || string.IsNullOrWhiteSpace(Kraj) || string.IsNullOrWhiteSpace(Adres))
                message.AppendLine("W danych adresowych wymagane jest podanie: Nazwy, Kodu kraju, kodu pocztowego, miasta, adresu");
            return message.ToString();
        }

        /// <summary>
        /// The custom accessors update the handler field without a lock, so subscriptions from
        /// several threads do not lose each other.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Compare-and-swap loop: build the combined delegate from the value just read, and
                // store it only if the field still holds that value. If another thread changed it
                // in between, CompareExchange returns the newer value and the loop retries with
                // it.
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = handler;
                    PropertyChangedEventHandler newValue = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newValue, comparand);
                } while (handler != comparand);
            }
            remove
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = handler;
                    // Removing a handler that was never added leaves the delegate unchanged, and
                    // the loop still ends after one pass.
                    PropertyChangedEventHandler newValue = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newValue, comparand);
                } while (handler != comparand);
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the field into a local first means a handler removed on another thread
            // cannot make it null between the check and the call.
            PropertyChangedEventHandler handler = this.propertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
