/*
 * Carries a transaction id, a delivery method, a seller id and a channel enum, and raises
 * PropertyChanged whenever one of them actually changes. Each setter compares the new value with
 * the stored one and returns early on equality, so assigning the same value again produces no
 * event. Subscriptions are added and removed with a lock-free compare-and-swap loop. The handler
 * field is excluded from serialization, so listeners are not written out with the data.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    using System;
    using System.ComponentModel;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

    [Serializable()]
    public class RelatedToAllegroType : INotifyPropertyChanged
    {
        private string idTransakcjiField;

        private string deliveryMethodField;

        private string sellerIdField;

        private RelatedToAllegroChannelType channelField;

        /// <summary>
        /// Marked NonSerialized, so after binary deserialization this field is null and the copy
        /// has no subscribers until new ones attach.
        /// </summary>
        [NonSerialized()]
        private PropertyChangedEventHandler propertyChangedField;

        public RelatedToAllegroType()
        {
        }

        public string idTransakcji
        {
            get
            {
                return this.idTransakcjiField;
            }
            set
            {
                RelatedToAllegroType self = this;
                // Ordinal comparison: "ABC" replacing "abc" counts as a change and notifies, while
                // null replacing null does not.
                if (string.Equals(this.idTransakcjiField, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this.idTransakcjiField = value;
                self.OnPropertyChanged(jq.idTransakcji);
            }
        }

        public string deliveryMethod
        {
            get
            {
                return this.deliveryMethodField;
            }
            set
            {
                RelatedToAllegroType self = this;
                if (string.Equals(this.deliveryMethodField, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this.deliveryMethodField = value;
                self.OnPropertyChanged(jq.deliveryMethod);
            }
        }

        public string sellerId
        {
            get
            {
                return this.sellerIdField;
            }
            set
            {
                RelatedToAllegroType self = this;
                if (string.Equals(this.sellerIdField, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this.sellerIdField = value;
                self.OnPropertyChanged(jq.sellerId);
            }
        }

        public RelatedToAllegroChannelType channel
        {
            get
            {
                return this.channelField;
            }
            set
            {
                RelatedToAllegroType self = this;
                // Enum values compare by underlying value, so reassigning the same channel is
                // silent.
                if ((this.channelField == value))
                {
                    return;
                }

                this.channelField = value;
                self.OnPropertyChanged(jq.channel);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Reads the current delegate, builds the combined one, and publishes it only if
                // the field still holds what was read. If another thread changed the field in
                // between, CompareExchange returns that newer delegate and the loop retries from
                // it, so no concurrent subscription is lost.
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
                    // Same retry loop as add. Delegate.Remove drops the last occurrence of the
                    // handler and leaves the list unchanged if the handler is absent.
                    PropertyChangedEventHandler combined = ((PropertyChangedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, combined, original);
                }
                while ((object)current != (object)original);
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the field to a local first means a concurrent unsubscribe between the null
            // check and the call cannot turn the invocation into a null call.
            PropertyChangedEventHandler handler = this.propertyChangedField;
            if ((handler != null))
            {
                handler(this, eventArgs);
            }
        }
    }
}
