/*
 * Holds one SubValrovia2021Type package and notifies subscribers when it is swapped for a
 * different instance. The parameterless constructor creates an empty package; the other keeps the
 * one passed in, including null. Subscription and removal use a compare-and-swap retry loop, and
 * the handler field is left out of serialization.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    using System;
    using System.ComponentModel;

    [Serializable()]
    public class SubValrovia2021NaDzisType : INotifyPropertyChanged
    {
        private SubValrovia2021Type paczkaField;

        /// <summary>
        /// Not serialized, so a deserialized copy starts with no listeners.
        /// </summary>
        [NonSerialized()]
        private PropertyChangedEventHandler propertyChangedField;

        public SubValrovia2021NaDzisType()
        {
            // Runs through the setter, but the notification has no audience at this point.
            this.Paczka = new SubValrovia2021Type();
        }

        public SubValrovia2021NaDzisType(SubValrovia2021Type paczka)
        {
            // With null, the stored field is already null, so object.Equals reports equality and
            // the field stays null without an event.
            this.Paczka = paczka;
        }

        public SubValrovia2021Type Paczka
        {
            get
            {
                return this.paczkaField;
            }
            set
            {
                SubValrovia2021NaDzisType self = this;
                // Only replacing the instance notifies; property changes inside the package are
                // not relayed.
                if (object.Equals(this.paczkaField, value))
                {
                    return;
                }

                this.paczkaField = value;
                self.OnPropertyChanged(jq.Paczka);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Keeps retrying until the delegate written is based on the one currently stored.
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
            // Reading once guards against an unsubscribe between the check and the call.
            PropertyChangedEventHandler handler = this.propertyChangedField;
            if ((handler != null))
            {
                handler(this, eventArgs);
            }
        }
    }
}
