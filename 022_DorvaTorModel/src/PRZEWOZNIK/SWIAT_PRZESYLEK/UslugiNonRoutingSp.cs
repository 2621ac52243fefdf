/*
 * Holds two choices, a boolean OdbiorPrzezKurier and an OperatorSp, and raises PropertyChanged
 * whenever either setter actually changes its value; the handler list is updated lock-free and not
 * serialized.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK
{
    [Serializable]
    public class UslugiNonRoutingSp : INotifyPropertyChanged
    {
        #region Fields
        private bool odbiorPrzezKurier;
        private OperatorSp operatorSp;
        /// <summary>
        /// Only the handlers are excluded; a non-null Operator is serialized with the object, so
        /// OperatorSp must itself be serializable for formatter-based serialization to succeed.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;
        #endregion Fields

        #region Properties
        public bool OdbiorPrzezKurier
        {
            get { return odbiorPrzezKurier; }
            set
            {
                // Value comparison: assigning false on a new instance raises nothing, since the
                // field already starts false.
                if (this.odbiorPrzezKurier == value) return;
                this.odbiorPrzezKurier = value;
                RaisePropertyChanged(jq.OdbiorPrzezKurier);
            }
        }

        public OperatorSp Operator
        {
            get { return operatorSp; }
            set
            {
                // object.Equals returns true for two nulls and otherwise defers to the current
                // operator's Equals, so clearing an already empty Operator raises nothing.
                if (object.Equals(this.operatorSp, value)) return;
                this.operatorSp = value;
                RaisePropertyChanged(jq.Operator);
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
                    // A failed CompareExchange means another thread changed the field after it was
                    // read; the loop rebuilds from the newer delegate instead of overwriting it.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, comparand);
                } while (handler != comparand);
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
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, comparand);
                } while (handler != comparand);
            }
        }

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the field once makes the check and the invocation see the same delegate.
            PropertyChangedEventHandler handler = this.propertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion interface INotifyPropertyChanged
    }
}
