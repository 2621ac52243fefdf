/*
 * Holds a single RodzajPodjeciaSwiatPrzesylek choice, Podjecie, and raises PropertyChanged when it
 * changes; subscribers are kept in a delegate updated lock-free and left out of serialization.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK
{
    [Serializable]
    public class UslugiPreRoutingSp : INotifyPropertyChanged
    {
        #region Fields
        /// <summary>
        /// Starts at the enum's zero value until set, since no constructor assigns it.
        /// </summary>
        private RodzajPodjeciaSwiatPrzesylek podjecie;
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;
        #endregion Fields

        #region Properties
        public RodzajPodjeciaSwiatPrzesylek Podjecie
        {
            get { return podjecie; }
            set
            {
                // Enum values compare by number, so re-assigning the current choice raises
                // nothing.
                if (this.podjecie == value) return;
                this.podjecie = value;
                RaisePropertyChanged(jq.Podjecie);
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
                    // The new combined delegate is installed only if the field still holds the
                    // comparand; a concurrent change makes the loop retry with the value returned.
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
                    // Removal follows the same retry; removing an absent handler writes back the
                    // same delegate.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, comparand);
                } while (handler != comparand);
            }
        }

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy guards the call against the field being cleared by another thread
            // after the null check.
            PropertyChangedEventHandler handler = this.propertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion interface INotifyPropertyChanged
    }
}
