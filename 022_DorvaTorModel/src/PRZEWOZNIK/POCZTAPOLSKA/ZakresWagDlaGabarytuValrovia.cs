/*
 * Describes one weight range, from WagaOd to WagaDo, tied to a FormatValrovia2021Type value, with
 * change notifications for each of the three values. Setters return early when the value is
 * unchanged, so only real changes reach listeners. The handler field is excluded from
 * serialization, and subscriptions go through a compare-and-swap retry loop.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    using System;
    using System.ComponentModel;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

    [Serializable()]
    public class ZakresWagDlaGabarytuValrovia : INotifyPropertyChanged
    {
        private FormatValrovia2021Type formatField;

        private decimal wagaOdField;

        private decimal wagaDoField;

        [NonSerialized()]
        private PropertyChangedEventHandler propertyChangedField;

        public ZakresWagDlaGabarytuValrovia()
        {
        }

        public ZakresWagDlaGabarytuValrovia(decimal od, decimal @do, FormatValrovia2021Type format)
        {
            this.WagaOd = od;
            this.WagaDo = @do;
            this.Format = format;
        }
        public FormatValrovia2021Type Format
        {
            get
            {
                return this.formatField;
            }
            set
            {
                ZakresWagDlaGabarytuValrovia self = this;
                // Enum equality by underlying value decides whether to notify.
                if ((this.formatField == value))
                {
                    return;
                }

                this.formatField = value;
                self.OnPropertyChanged(jq.Format);
            }
        }

        public decimal WagaOd
        {
            get
            {
                return this.wagaOdField;
            }
            set
            {
                ZakresWagDlaGabarytuValrovia self = this;
                // decimal.Equals compares numeric value, not scale. Setting 1.00m over a stored
                // 1.0m counts as equal, so no event fires and the field keeps 1.0m.
                if ((decimal.Equals(this.wagaOdField, value) == true))
                {
                    return;
                }

                this.wagaOdField = value;
                self.OnPropertyChanged(jq.WagaOd);
            }
        }

        public decimal WagaDo
        {
            get
            {
                return this.wagaDoField;
            }
            set
            {
                ZakresWagDlaGabarytuValrovia self = this;
                // Same value comparison as WagaOd. The two bounds are independent, so either can
                // change without the other.
                if ((decimal.Equals(this.wagaDoField, value) == true))
                {
                    return;
                }

                this.wagaDoField = value;
                self.OnPropertyChanged(jq.WagaDo);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // If another thread swaps the delegate between the read and CompareExchange, the
                // returned value differs from original and the loop tries again with it.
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
            // The local copy prevents a concurrent removal from nulling the delegate between the
            // check and the call.
            PropertyChangedEventHandler handler = this.propertyChangedField;
            if ((handler != null))
            {
                handler(this, eventArgs);
            }
        }
    }
}
