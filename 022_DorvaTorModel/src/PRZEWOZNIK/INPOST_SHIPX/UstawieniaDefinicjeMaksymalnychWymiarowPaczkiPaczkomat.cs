/*
 * Holds the maximum parcel weight and three sets of three dimensions, for sizes A, B and C, as
 * bindable settings that notify subscribers when a value changes. Each setter skips an unchanged
 * value; otherwise it stores the value and calls OnPropertyChanged, which invokes the handlers
 * attached through the PropertyChanged event. The handler list lives in one field that is updated
 * without locks and is excluded from serialization, so a deserialized object carries all ten
 * values but starts with no subscribers.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    [Serializable]
    public class UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat : System.ComponentModel.INotifyPropertyChanged
    {
        #region PROPERTIES
        private decimal _maksymalnaWagaPrzesylki;
        private decimal _gabarytAWymiarX;
        private decimal _gabarytAWymiarY;
        private decimal _gabarytAWymiarZ;
        private decimal _gabarytBWymiarX;
        private decimal _gabarytBWymiarY;
        private decimal _gabarytBWymiarZ;
        private decimal _gabarytCWymiarX;
        private decimal _gabarytCWymiarY;
        private decimal _gabarytCWymiarZ;

        /// <summary>
        /// Marked NonSerialized so subscribers are not written out with the settings; after
        /// deserialization the field is null until a handler is added.
        /// </summary>
        [field: NonSerialized]
        private System.ComponentModel.PropertyChangedEventHandler _handPropertyChanged;
        #endregion
        #region CONSTRUCTORES
        /// <summary>
        /// Defaults are weight 25 and, for sizes A, B and C, an X of 8, 19 and 41 with 38 in Y and
        /// 64 in Z for each, so the three sizes differ only in X. The values go through the
        /// setters, but no handler can be attached yet, so no events fire here.
        /// </summary>
        public UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat()
        {
            this.MaksymalnaWagaPrzesylki = 25;
            this.GabarytAWymiarX = 8;
            this.GabarytAWymiarY = 38;
            this.GabarytAWymiarZ = 64;
            this.GabarytBWymiarX = 19;
            this.GabarytBWymiarY = 38;
            this.GabarytBWymiarZ = 64;
            this.GabarytCWymiarX = 41;
            this.GabarytCWymiarY = 38;
            this.GabarytCWymiarZ = 64;
        }
        #endregion

        #region PROPERTIES AND FIELDS - FOR BINDING

        /// <summary>
        /// No range check is made: zero or negative weights are stored and announced like any other
        /// value.
        /// </summary>
        public decimal MaksymalnaWagaPrzesylki
        {
            get
            {
                return this._maksymalnaWagaPrzesylki;
            }

            set
            {
                // decimal.Equals compares numeric value and not scale, so setting 25.00 over 25
                // counts as no change: nothing is raised and the stored 25 keeps its scale.
                if (decimal.Equals(this._maksymalnaWagaPrzesylki, value))
                {
                    return;
                }

                this._maksymalnaWagaPrzesylki = value;
                this.OnPropertyChanged(jq.MaksymalnaWagaPrzesylki);
            }
        }

        /// <summary>
        /// Size A dimensions. Every dimension setter below follows the same pattern as the weight:
        /// skip if equal, store, then notify.
        /// </summary>
        public decimal GabarytAWymiarX
        {
            get
            {
                return this._gabarytAWymiarX;
            }

            set
            {
                if (decimal.Equals(this._gabarytAWymiarX, value))
                {
                    return;
                }

                this._gabarytAWymiarX = value;
                this.OnPropertyChanged(jq.GabarytAWymiarX);
            }
        }

        public decimal GabarytAWymiarY
        {
            get
            {
                return this._gabarytAWymiarY;
            }

            set
            {
                if (decimal.Equals(this._gabarytAWymiarY, value))
                {
                    return;
                }

                this._gabarytAWymiarY = value;
                this.OnPropertyChanged(jq.GabarytAWymiarY);
            }
        }

        public decimal GabarytAWymiarZ
        {
            get
            {
                return this._gabarytAWymiarZ;
            }

            set
            {
                if (decimal.Equals(this._gabarytAWymiarZ, value))
                {
                    return;
                }

                this._gabarytAWymiarZ = value;
                this.OnPropertyChanged(jq.GabarytAWymiarZ);
            }
        }

        /// <summary>
        /// Size B dimensions, defaulting to 19, 38 and 64.
        /// </summary>
        public decimal GabarytBWymiarX
        {
            get
            {
                return this._gabarytBWymiarX;
            }

            set
            {
                if (decimal.Equals(this._gabarytBWymiarX, value))
                {
                    return;
                }

                this._gabarytBWymiarX = value;
                this.OnPropertyChanged(jq.GabarytBWymiarX);
            }
        }

        public decimal GabarytBWymiarY
        {
            get
            {
                return this._gabarytBWymiarY;
            }

            set
            {
                if (decimal.Equals(this._gabarytBWymiarY, value))
                {
                    return;
                }

                this._gabarytBWymiarY = value;
                this.OnPropertyChanged(jq.GabarytBWymiarY);
            }
        }

        public decimal GabarytBWymiarZ
        {
            get
            {
                return this._gabarytBWymiarZ;
            }

            set
            {
                if (decimal.Equals(this._gabarytBWymiarZ, value))
                {
                    return;
                }

                this._gabarytBWymiarZ = value;
                this.OnPropertyChanged(jq.GabarytBWymiarZ);
            }
        }

        /// <summary>
        /// Size C dimensions, defaulting to 41, 38 and 64.
        /// </summary>
        public decimal GabarytCWymiarX
        {
            get
            {
                return this._gabarytCWymiarX;
            }

            set
            {
                if (decimal.Equals(this._gabarytCWymiarX, value))
                {
                    return;
                }

                this._gabarytCWymiarX = value;
                this.OnPropertyChanged(jq.GabarytCWymiarX);
            }
        }

        public decimal GabarytCWymiarY
        {
            get
            {
                return this._gabarytCWymiarY;
            }

            set
            {
                if (decimal.Equals(this._gabarytCWymiarY, value))
                {
                    return;
                }

                this._gabarytCWymiarY = value;
                this.OnPropertyChanged(jq.GabarytCWymiarY);
            }
        }

        public decimal GabarytCWymiarZ
        {
            get
            {
                return this._gabarytCWymiarZ;
            }

            set
            {
                if (decimal.Equals(this._gabarytCWymiarZ, value))
                {
                    return;
                }

                this._gabarytCWymiarZ = value;
                this.OnPropertyChanged(jq.GabarytCWymiarZ);
            }
        }

        /// <summary>
        /// Explicit accessors keep the handler list in _handPropertyChanged. Each accessor repeats
        /// a compare-and-swap until its combined or reduced delegate is stored over a field that no
        /// other thread has changed in the meantime.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler comparand;
                // The field is read once before the loop; later passes reuse the value
                // CompareExchange returned instead of reading it again.
                System.ComponentModel.PropertyChangedEventHandler handler = this._handPropertyChanged;
                do
                {
                    comparand = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(comparand, value);
                    // Stores newHandler only if the field still holds comparand, and returns what the
                    // field held. A different result means another thread won, and the loop
                    // retries from that value.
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
                    // Delegate.Remove drops the last occurrence of value. If value was never
                    // added, the same delegate comes back and the swap stores it unchanged, and
                    // removing the only handler leaves null.
                    System.ComponentModel.PropertyChangedEventHandler newHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this._handPropertyChanged, newHandler, comparand);
                }
                while ((object)handler != (object)comparand);
            }
        }

        /// <summary>
        /// Handlers run synchronously on the thread that set the property, in the order they were
        /// added.
        /// </summary>
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Reading the field once into a local means that if another thread removes the last
            // handler between the null check and the call, the invocation still cannot hit null. A
            // handler removed that late may still be called once.
            var handler = this._handPropertyChanged;

            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion
    }
}
