/*
 * Holds a parcel-shop address as six string properties: name, postal code, city, street, house
 * number and unit number. Each setter compares the new value ordinally with the stored one and
 * returns early when they are equal. Otherwise it stores the value and then calls
 * RaisePropertyChanged, so listeners only ever see values that are already stored. The
 * PropertyChanged accessors keep the shared handler field up to date with a compare-and-swap loop.
 * That field is left out of serialization, so a serialized address carries only its six strings.
 */
using System.ComponentModel;
using System.Threading;


namespace DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP
{

    [System.SerializableAttribute()]
    public class AdresDhlParcelShop : INotifyPropertyChanged
    {
        private string nazwa;
        private string kodPocztowy;
        private string miasto;
        private string ulica;
        private string numerDomu;
        private string numerLokalu;
        /// <summary>
        /// Excluded from serialization so subscribed handlers are not written out with the address;
        /// a deserialized instance starts with this field null, meaning no subscribers.
        /// </summary>
        [field: System.NonSerializedAttribute()]
        private PropertyChangedEventHandler propertyChanged;

        public AdresDhlParcelShop() : base()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Combines the new handler with a snapshot and publishes the result only if the field
            // still holds that snapshot; if another thread changed it meanwhile, CompareExchange
            // returns the newer value and the loop retries with it, so no concurrent subscription
            // is dropped.
            add
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler assumed;
                do
                {
                    assumed = handler;
                    PropertyChangedEventHandler newHandler = ((PropertyChangedEventHandler)(System.Delegate.Combine(assumed, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, assumed);
                } while ((object)handler != (object)assumed);
            }
            // Same retry loop with Delegate.Remove; removing a handler that was never added leaves
            // the list as it was, and removing the last one leaves the field null.
            remove
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler assumed;
                do
                {
                    assumed = handler;
                    PropertyChangedEventHandler newHandler = ((PropertyChangedEventHandler)(System.Delegate.Remove(assumed, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, assumed);
                } while ((object)handler != (object)assumed);
            }
        }

        public string Nazwa
        {
            get
            {
                return this.nazwa;
            }
            // Ordinal comparison is case-sensitive and treats null as equal to null: setting
            // "Poznań" over "poznań" raises the event, while setting null over null does not.
            set
            {
                AdresDhlParcelShop instance = this;
                if (string.Equals(this.nazwa, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this.nazwa = value;
                instance.RaisePropertyChanged(jq.Nazwa);
            }
        }

        public string KodPocztowy
        {
            get
            {
                return this.kodPocztowy;
            }
            set
            {
                AdresDhlParcelShop instance = this;
                if (string.Equals(this.kodPocztowy, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this.kodPocztowy = value;
                instance.RaisePropertyChanged(jq.KodPocztowy);
            }
        }

        public string Miasto
        {
            get
            {
                return this.miasto;
            }
            set
            {
                AdresDhlParcelShop instance = this;
                if (string.Equals(this.miasto, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this.miasto = value;
                instance.RaisePropertyChanged(jq.Miasto);
            }
        }

        public string Ulica
        {
            get
            {
                return this.ulica;
            }
            set
            {
                AdresDhlParcelShop instance = this;
                if (string.Equals(this.ulica, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this.ulica = value;
                instance.RaisePropertyChanged(jq.Ulica);
            }
        }

        public string NumerDomu
        {
            get
            {
                return this.numerDomu;
            }
            set
            {
                AdresDhlParcelShop instance = this;
                if (string.Equals(this.numerDomu, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this.numerDomu = value;
                instance.RaisePropertyChanged(jq.NumerDomu);
            }
        }

        public string NumerLokalu
        {
            get
            {
                return this.numerLokalu;
            }
            set
            {
                AdresDhlParcelShop instance = this;
                if (string.Equals(this.numerLokalu, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this.numerLokalu = value;
                instance.RaisePropertyChanged(jq.NumerLokalu);
            }
        }

        /// <summary>
        /// Reading the field once into a local means an unsubscribe on another thread between the
        /// null check and the call cannot leave a null delegate to invoke; handlers run
        /// synchronously on the setter's thread.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = this.propertyChanged;
            if ((handler != null))
            {
                handler(this, eventArgs);
            }
        }
    }
}
