/*
 * Holds the GLS service options for a shipment: a cash-on-delivery amount and currency, a set of
 * boolean service flags, and a shop-delivery point code. Every setter compares the new value with
 * the stored one and returns early when they are equal. Otherwise it stores the value and then
 * raises PropertyChanged, so each real change produces one notification. Nothing here links
 * related options, such as ShopDelivery with its point code or a nonzero amount with a currency.
 * The handler field is shared by the compare-and-swap accessors and RaisePropertyChanged, and it
 * is excluded from serialization.
 */
using System.ComponentModel;
using System.Threading;
using DorvaTor.ModelSTD;


namespace DorvaTor.Model.PRZEWOZNIK.GLS
{
    [System.SerializableAttribute()]
    public class UslugiGls : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts at 0 and the currency starts at null until set; being decimal, the amount keeps
        /// exact cents.
        /// </summary>
        private decimal kwotaPobrania;

        /// <summary>
        /// Any string is accepted; no currency code is validated here.
        /// </summary>
        private string walutaPobrania;

        private bool placiOdbiorca;

        private bool zwrotDokumentow;

        private bool potwierdzenieDostawy;

        private bool exchange;

        private bool pickAndReturn;

        private bool pickAndShip;

        private bool doreczenieDo10;

        private bool doreczenieDo12;

        private bool dostawaWSobote;

        private bool odbiorWlasny;

        private bool zwrotWParcelShow;

        private bool shopDelivery;

        /// <summary>
        /// Independent of shopDelivery: turning the flag off leaves this code in place.
        /// </summary>
        private string shopDeliveryKodPunktu;
        /// <summary>
        /// Not serialized, so a deserialized instance has no subscribers until handlers are added
        /// again.
        /// </summary>
        [field: System.NonSerializedAttribute()]
        private PropertyChangedEventHandler propertyChanged;

        public UslugiGls() : base()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Retries until the field still holds the snapshot the new combined delegate was built
            // from, so concurrent subscriptions are not lost.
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
            // Same compare-and-swap loop with Delegate.Remove; removing the last handler leaves
            // the field null.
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

        public decimal KwotaPobrania
        {
            get
            {
                return this.kwotaPobrania;
            }
            // decimal.Equals compares numeric value, not scale. Assigning 10.00m after 10.0m
            // raises nothing, and the stored value keeps the scale of 10.0m.
            set
            {
                UslugiGls instance = this;
                if (decimal.Equals(this.kwotaPobrania, value))
                {
                    return;
                }

                this.kwotaPobrania = value;
                instance.RaisePropertyChanged(jq.KwotaPobrania);
            }
        }

        public string WalutaPobrania
        {
            get
            {
                return this.walutaPobrania;
            }
            set
            {
                UslugiGls instance = this;
                if (string.Equals(this.walutaPobrania, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this.walutaPobrania = value;
                instance.RaisePropertyChanged(jq.WalutaPobrania);
            }
        }

        public bool PlaciOdbiorca
        {
            get
            {
                return this.placiOdbiorca;
            }
            // On a new instance every flag is false, so setting a flag to false raises no event
            // until it has first been set to true.
            set
            {
                UslugiGls instance = this;
                if (this.placiOdbiorca == value)
                {
                    return;
                }

                this.placiOdbiorca = value;
                instance.RaisePropertyChanged(jq.PlaciOdbiorca);
            }
        }

        public bool ZwrotDokumentow
        {
            get
            {
                return this.zwrotDokumentow;
            }
            set
            {
                UslugiGls instance = this;
                if (this.zwrotDokumentow == value)
                {
                    return;
                }

                this.zwrotDokumentow = value;
                instance.RaisePropertyChanged(jq.ZwrotDokumentow);
            }
        }

        public bool PotwierdzenieDostawy
        {
            get
            {
                return this.potwierdzenieDostawy;
            }
            set
            {
                UslugiGls instance = this;
                if (this.potwierdzenieDostawy == value)
                {
                    return;
                }

                this.potwierdzenieDostawy = value;
                instance.RaisePropertyChanged(jq.PotwierdzenieDostawy);
            }
        }

        public bool Exchange
        {
            get
            {
                return this.exchange;
            }
            set
            {
                UslugiGls instance = this;
                if (this.exchange == value)
                {
                    return;
                }

                this.exchange = value;
                instance.RaisePropertyChanged(jq.Exchange);
            }
        }

        public bool PickAndReturn
        {
            get
            {
                return this.pickAndReturn;
            }
            set
            {
                UslugiGls instance = this;
                if (this.pickAndReturn == value)
                {
                    return;
                }

                this.pickAndReturn = value;
                instance.RaisePropertyChanged(jq.PickAndReturn);
            }
        }

        public bool PickAndShip
        {
            get
            {
                return this.pickAndShip;
            }
            set
            {
                UslugiGls instance = this;
                if (this.pickAndShip == value)
                {
                    return;
                }

                this.pickAndShip = value;
                instance.RaisePropertyChanged(jq.PickAndShip);
            }
        }

        /// <summary>
        /// DoreczenieDo10 and DoreczenieDo12 can both be true; neither setter clears the other.
        /// </summary>
        public bool DoreczenieDo10
        {
            get
            {
                return this.doreczenieDo10;
            }
            set
            {
                UslugiGls instance = this;
                if (this.doreczenieDo10 == value)
                {
                    return;
                }

                this.doreczenieDo10 = value;
                instance.RaisePropertyChanged(jq.DoreczenieDo10);
            }
        }

        public bool DoreczenieDo12
        {
            get
            {
                return this.doreczenieDo12;
            }
            set
            {
                UslugiGls instance = this;
                if (this.doreczenieDo12 == value)
                {
                    return;
                }

                this.doreczenieDo12 = value;
                instance.RaisePropertyChanged(jq.DoreczenieDo12);
            }
        }

        /// <summary>
        /// Like the other flags, setting this one does not change any other option.
        /// </summary>
        public bool DostawaWSobote
        {
            get
            {
                return this.dostawaWSobote;
            }
            set
            {
                UslugiGls instance = this;
                if (this.dostawaWSobote == value)
                {
                    return;
                }

                this.dostawaWSobote = value;
                instance.RaisePropertyChanged(jq.DostawaWSobote);
            }
        }

        public bool OdbiorWlasny
        {
            get
            {
                return this.odbiorWlasny;
            }
            set
            {
                UslugiGls instance = this;
                if (this.odbiorWlasny == value)
                {
                    return;
                }

                this.odbiorWlasny = value;
                instance.RaisePropertyChanged(jq.OdbiorWlasny);
            }
        }

        public bool ZwrotWParcelShow
        {
            get
            {
                return this.zwrotWParcelShow;
            }
            set
            {
                UslugiGls instance = this;
                if (this.zwrotWParcelShow == value)
                {
                    return;
                }

                this.zwrotWParcelShow = value;
                instance.RaisePropertyChanged(jq.ZwrotWParcelShow);
            }
        }

        public bool ShopDelivery
        {
            get
            {
                return this.shopDelivery;
            }
            set
            {
                UslugiGls instance = this;
                if (this.shopDelivery == value)
                {
                    return;
                }

                this.shopDelivery = value;
                instance.RaisePropertyChanged(jq.ShopDelivery);
            }
        }

        public string ShopDeliveryKodPunktu
        {
            get
            {
                return this.shopDeliveryKodPunktu;
            }
            // Ordinal comparison: a point code differing only in letter case counts as a change
            // and raises the event.
            set
            {
                UslugiGls instance = this;
                if (string.Equals(this.shopDeliveryKodPunktu, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this.shopDeliveryKodPunktu = value;
                instance.RaisePropertyChanged(jq.ShopDeliveryKodPunktu);
            }
        }

        /// <summary>
        /// The handler is read once into a local, so a concurrent unsubscribe cannot leave a null
        /// delegate between the check and the call; handlers run synchronously after the new value
        /// is stored.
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
