/*
 * Describes one weight range, WagaOd to WagaDo, for a parcel-locker size type as a bindable object
 * that notifies subscribers when a value changes. It follows the same pattern as the dimension
 * settings: setters that skip equal values, a lock-free handler field excluded from serialization,
 * and a local copy of that field when raising the event.
 */
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    [Serializable]
    public class ZakresWagDlaGabarytu : System.ComponentModel.INotifyPropertyChanged
    {
        #region PROPERTIES
        /// <summary>
        /// With no constructor, a new range starts at the enum's default value with both weights 0.
        /// </summary>
        private TypPaczkiPaczkomat _gabaryt;
        private decimal _wagaOd;
        private decimal _wagaDo;

        [field: NonSerialized]
        private System.ComponentModel.PropertyChangedEventHandler _handPropertyChanged;
        #endregion

        #region PROPERTIES AND FIELDS - FOR BINDING

        public TypPaczkiPaczkomat Gabaryt
        {
            get
            {
                return this._gabaryt;
            }

            set
            {
                if (this._gabaryt == value)
                {
                    return;
                }

                this._gabaryt = value;
                this.OnPropertyChanged(jq.Gabaryt);
            }
        }

        /// <summary>
        /// No check keeps WagaOd at or below WagaDo: either bound can be set past the other, and
        /// code that reads the range must allow for that.
        /// </summary>
        public decimal WagaOd
        {
            get
            {
                return this._wagaOd;
            }

            set
            {
                // Equal decimals of different scale, such as 5 and 5.0, count as unchanged and
                // raise nothing.
                if (decimal.Equals(this._wagaOd, value))
                {
                    return;
                }

                this._wagaOd = value;
                this.OnPropertyChanged(jq.WagaOd);
            }
        }

        public decimal WagaDo
        {
            get
            {
                return this._wagaDo;
            }

            set
            {
                if (decimal.Equals(this._wagaDo, value))
                {
                    return;
                }

                this._wagaDo = value;
                this.OnPropertyChanged(jq.WagaDo);
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler comparand;
                System.ComponentModel.PropertyChangedEventHandler handler = this._handPropertyChanged;
                do
                {
                    comparand = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(comparand, value);
                    // Stores the combined delegate only if no other thread changed the field since
                    // it was read; otherwise the loop repeats with the value returned.
                    handler = System.Threading.Interlocked.CompareExchange(ref this._handPropertyChanged, newHandler, comparand);
                }
                while ((object)handler != (object)comparand);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler comparand;
                System.ComponentModel.PropertyChangedEventHandler handler = this._handPropertyChanged;
                do
                {
                    comparand = handler;
                    // Removing a handler that was never attached returns the list unchanged;
                    // removing the last one leaves the field null.
                    System.ComponentModel.PropertyChangedEventHandler newHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this._handPropertyChanged, newHandler, comparand);
                }
                while ((object)handler != (object)comparand);
            }
        }

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // The local copy keeps the null check and the invocation on the same delegate even if
            // handlers change on another thread.
            var handler = this._handPropertyChanged;

            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion
    }
}
