/*
 * Stores an integer Id and a string Nazwa in a serializable object that tells subscribers through
 * INotifyPropertyChanged when either value really changes. Each setter writes its field before
 * calling OnPropertyChanged, so a handler reading the property sees the new value. Subscriptions
 * live in one delegate field that is updated without locks and is left out of serialization.
 */
namespace DorvaTor.SELLO.MODEL
{
    using System.ComponentModel;
    using System;

    [Serializable]
    public class DostawcaSello : INotifyPropertyChanged
    {
        int id;
        string nazwa;

        public DostawcaSello()
        {
        }

        public int Id
        {
            get { return id; }
            set
            {
                // Equal values return before notifying, so assigning 5 over 5 raises no event.
                if (id == value)
                    return;
                id = value;
                OnPropertyChanged(PropertyChangedArgsCache.Id);
            }
        }
        public string Nazwa
        {
            get { return nazwa; }
            set
            {
                // Ordinal comparison is case-sensitive, so changing "abc" to "ABC" notifies. Null
                // over null does not notify, while null and the empty string count as different.
                if (string.Equals(nazwa, value, StringComparison.Ordinal))
                    return;
                nazwa = value;
                OnPropertyChanged(PropertyChangedArgsCache.Nazwa);
            }
        }

        [NonSerialized]
        PropertyChangedEventHandler propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // The combined list is stored only if the field still holds the list it was built
                // from. Otherwise the loop retries with the value another thread wrote.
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
                    PropertyChangedEventHandler newValue = (PropertyChangedEventHandler)Delegate.Remove(assumed, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newValue, assumed);
                }
                while (handler != assumed);
            }
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var changed = propertyChanged;
            if (changed != null)
                changed(this, eventArgs);
        }
    }
}
