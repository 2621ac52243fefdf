/*
 * Wraps one SubValrovia2021Type package and raises PropertyChanged when the wrapped instance is
 * replaced by a different one. The parameterless constructor starts with a new empty package,
 * while the other constructor stores whatever package it is given. Handler subscription uses a
 * compare-and-swap retry loop, and the handler field is not serialized.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    using System;
    using System.ComponentModel;

    [Serializable()]
    public class SubValrovia2021KurierType : INotifyPropertyChanged
    {
        private SubValrovia2021Type paczkaField;

        [NonSerialized()]
        private PropertyChangedEventHandler propertyChangedField;

        public SubValrovia2021KurierType()
        {
            // Assigned through the property, which raises a notification, but no listener can be
            // attached yet during construction.
            this.Paczka = new SubValrovia2021Type();
        }

        public SubValrovia2021KurierType(SubValrovia2021Type paczka)
        {
            // Null is accepted: the field starts null, object.Equals(null, null) is true, so the
            // field stays null and no event is raised.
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
                SubValrovia2021KurierType self = this;
                // object.Equals treats two nulls as equal and otherwise defers to the package's
                // own Equals. Changes made inside the current package raise nothing here.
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
                // Retries until CompareExchange confirms that no other thread replaced the
                // delegate between the read and the write.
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
            // The local copy keeps the null check and the invocation on the same delegate.
            PropertyChangedEventHandler handler = this.propertyChangedField;
            if ((handler != null))
            {
                handler(this, eventArgs);
            }
        }
    }
}
