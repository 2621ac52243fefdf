/*
 * Holds a list of ZakresWagDlaGabarytuValrovia entries and raises PropertyChanged only when the
 * list reference itself is replaced. The list starts empty rather than null. Subscription uses a
 * compare-and-swap loop, and the handler field is skipped by serialization.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;

    [Serializable()]
    public class UstawieniaWyznaczaniaZakresuWagGabarytuValrovia : INotifyPropertyChanged
    {
        /// <summary>
        /// Initialized here, so a newly constructed instance exposes an empty list. Only assigning
        /// null makes it null.
        /// </summary>
        private List<ZakresWagDlaGabarytuValrovia> zakresyField = new List<ZakresWagDlaGabarytuValrovia>();

        [NonSerialized()]
        private PropertyChangedEventHandler propertyChangedField;

        public UstawieniaWyznaczaniaZakresuWagGabarytuValrovia()
        {
        }

        public List<ZakresWagDlaGabarytuValrovia> Zakresy
        {
            get
            {
                return this.zakresyField;
            }
            set
            {
                UstawieniaWyznaczaniaZakresuWagGabarytuValrovia self = this;
                // List<T> does not override Equals, so this is a reference check. A different list
                // with identical items still notifies, while Add or Remove on the current list
                // raises nothing.
                if (object.Equals(this.zakresyField, value))
                {
                    return;
                }

                this.zakresyField = value;
                self.OnPropertyChanged(jq.Zakresy);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Loops until CompareExchange confirms the field still held the delegate read at
                // the start.
                PropertyChangedEventHandler current = this.propertyChangedField;
                PropertyChangedEventHandler original;
                do
                {
                    original = current;
                    PropertyChangedEventHandler combined = ((PropertyChangedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, combined, original);
                }
                while ((object)current != (object)original);
            }
            remove
            {
                // Removal retries the same way; removing an absent handler leaves the list as it
                // was.
                PropertyChangedEventHandler current = this.propertyChangedField;
                PropertyChangedEventHandler original;
                do
                {
                    original = current;
                    PropertyChangedEventHandler combined = ((PropertyChangedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, combined, original);
                }
                while ((object)current != (object)original);
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reads the field once, so the delegate that was checked is the one invoked.
            PropertyChangedEventHandler handler = this.propertyChangedField;
            if ((handler != null))
            {
                handler(this, eventArgs);
            }
        }
    }
}
