/*
 * Holds an amount, a currency string and an account number string; each setter stores the value
 * and raises PropertyChanged only on a real change. The event's handler list is updated lock-free
 * and kept out of serialization.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK
{
    [Serializable]
    public class UslugiSp : INotifyPropertyChanged
    {
        #region Fields
        private decimal kwotaPobrania;
        private string walutaPobrania;
        private string numerRachunkuBankowego;
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;
        #endregion Fields

        #region Properties
        public decimal KwotaPobrania
        {
            get { return kwotaPobrania; }
            set
            {
                // decimal.Equals compares numeric value and ignores scale: with 10.0 stored,
                // assigning 10.00 counts as unchanged, so no event fires and the stored value
                // keeps its single decimal place.
                if (this.kwotaPobrania.Equals(value)) return;
                this.kwotaPobrania = value;
                RaisePropertyChanged(jq.KwotaPobrania);
            }
        }

        public string WalutaPobrania
        {
            get { return walutaPobrania; }
            set
            {
                // Ordinal comparison: a change in letter case alone, or from null to empty,
                // notifies.
                if (string.Equals(this.walutaPobrania, value, StringComparison.Ordinal)) return;
                this.walutaPobrania = value;
                RaisePropertyChanged(jq.WalutaPobrania);
            }
        }

        public string NumerRachunkuBankowego
        {
            get { return numerRachunkuBankowego; }
            set
            {
                // Stored exactly as given; no format check is made.
                if (string.Equals(this.numerRachunkuBankowego, value, StringComparison.Ordinal)) return;
                this.numerRachunkuBankowego = value;
                RaisePropertyChanged(jq.NumerRachunkuBankowego);
            }
        }
        #endregion Properties

        #region interface INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = handler;
                    newHandler = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    // CompareExchange returns the value it found, which is the comparand itself
                    // exactly when the swap happened; the casts to object make the loop test
                    // reference identity, which is that condition, rather than delegate equality.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, comparand);
                } while ((object)handler != (object)comparand);
            }

            remove
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = handler;
                    newHandler = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    // Unsubscribing repeats the loop with Delegate.Remove.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, comparand);
                } while ((object)handler != (object)comparand);
            }
        }

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // One snapshot of the field means handlers unsubscribing on another thread after the
            // check cannot make the call fail on null.
            PropertyChangedEventHandler handler = this.propertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion interface INotifyPropertyChanged
    }
}
