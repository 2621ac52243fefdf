/*
 * Holds six string values, Nick through Miejscowosc, in a serializable object that notifies bound
 * listeners through INotifyPropertyChanged. Each setter updates its field before raising the
 * event, so handlers read the new text. Subscribers are kept in one delegate field that is updated
 * with a compare-and-swap loop, so threads can subscribe and unsubscribe without locks. That field
 * is excluded from serialization, so a deserialized copy starts with no subscribers.
 */
namespace DorvaTor.SELLO.MODEL
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Search filters. Each setter raises PropertyChanged with the matching PropertyChangedArgsCache member as arguments,
    /// and only when the new text differs from the old by ordinal comparison.
    /// </summary>
    [Serializable]
    public class ParametryWyszukiwaniaKontrahentaSello : INotifyPropertyChanged
    {
        /// <summary>
        /// Every string starts as null, and null equals null under the setter check, so assigning
        /// null to a fresh instance raises nothing.
        /// </summary>
        public ParametryWyszukiwaniaKontrahentaSello()
        {
        }

        #region Properties

        string nick;
        public string Nick
        {
            get { return nick; }
            set
            {
                // Setting "" over the initial null notifies, because ordinal equality treats null
                // and empty as different.
                if (string.Equals(nick, value, StringComparison.Ordinal))
                    return;
                nick = value;
                OnPropertyChanged(PropertyChangedArgsCache.Nick);
            }
        }
        string nazwa;
        public string Nazwa
        {
            get { return nazwa; }
            set
            {
                if (string.Equals(nazwa, value, StringComparison.Ordinal))
                    return;
                nazwa = value;
                OnPropertyChanged(PropertyChangedArgsCache.Nazwa);
            }
        }
        string email;
        public string Email
        {
            get { return email; }
            set
            {
                if (string.Equals(email, value, StringComparison.Ordinal))
                    return;
                email = value;
                OnPropertyChanged(PropertyChangedArgsCache.Email);
            }
        }
        string telefon;
        public string Telefon
        {
            get { return telefon; }
            set
            {
                if (string.Equals(telefon, value, StringComparison.Ordinal))
                    return;
                telefon = value;
                OnPropertyChanged(PropertyChangedArgsCache.Telefon);
            }
        }
        string kodPocztowy;
        public string KodPocztowy
        {
            get { return kodPocztowy; }
            set
            {
                if (string.Equals(kodPocztowy, value, StringComparison.Ordinal))
                    return;
                kodPocztowy = value;
                OnPropertyChanged(PropertyChangedArgsCache.KodPocztowy);
            }
        }
        string miejscowosc;
        public string Miejscowosc
        {
            get { return miejscowosc; }
            set
            {
                if (string.Equals(miejscowosc, value, StringComparison.Ordinal))
                    return;
                miejscowosc = value;
                OnPropertyChanged(PropertyChangedArgsCache.Miejscowosc);
            }
        }

        #endregion

        /// <summary>
        /// Handlers, and the objects they point to, are not written along with the values. After
        /// deserialization this field is null until someone subscribes again.
        /// </summary>
        [NonSerialized]
        PropertyChangedEventHandler propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // The current list is read once. Each pass combines the new handler with the
                // assumed list and swaps it in only if the field is unchanged, retrying after a
                // race. Combining with a null list simply yields the new handler.
                PropertyChangedEventHandler handler = propertyChanged;
                PropertyChangedEventHandler assumed;
                do
                {
                    assumed = handler;
                    PropertyChangedEventHandler newValue = (PropertyChangedEventHandler)Delegate.Combine(assumed, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newValue, assumed);
                }
                while (handler != assumed);
            }
            remove
            {
                PropertyChangedEventHandler handler = propertyChanged;
                PropertyChangedEventHandler assumed;
                do
                {
                    assumed = handler;
                    // Delegate.Remove drops the last matching entry. Removing a handler that was
                    // never added leaves the list as it is, and removing the only handler leaves
                    // null.
                    PropertyChangedEventHandler newValue = (PropertyChangedEventHandler)Delegate.Remove(assumed, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newValue, assumed);
                }
                while (handler != assumed);
            }
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The field is copied to a local first, so an unsubscribe on another thread between
            // the null check and the call cannot cause a null dereference.
            var changed = propertyChanged;
            if (changed != null)
                changed(this, eventArgs);
        }
    }
}
