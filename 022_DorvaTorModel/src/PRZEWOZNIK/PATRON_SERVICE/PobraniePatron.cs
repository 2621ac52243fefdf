/*
 * Holds a cash-on-delivery amount and an account number as two decimal values. Each setter raises
 * PropertyChanged only when the new value is numerically different from the stored one.
 */
using System;

namespace DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE
{
    [Serializable]
    public class PobraniePatron : System.ComponentModel.INotifyPropertyChanged
    {
        private decimal _kwota;
        private decimal _numerKonta;

        public PobraniePatron() //! KONSTRUKTOR DOMYŚLNY
        {
        }

        /// <summary>
        /// The values are assigned through the property setters, so the change rule applies here
        /// too. No handlers can be attached yet, so no event reaches anyone.
        /// </summary>
        public PobraniePatron(decimal kwota, decimal numerKonta) //! KONSTRUKTOR WŁASNY
        {
            this.Kwota = kwota;
            this.NumerKonta = numerKonta;
        }

        public decimal Kwota
        {
            get { return _kwota; }
            set
            {
                // decimal.Equals compares numbers, not scale. Setting 10.00m when 10.0m is stored
                // is treated as no change and raises nothing.
                if (decimal.Equals(_kwota, value)) return;


                _kwota = value;
                OnPropertyChanged(EventArgsCache.Kwota);
            }
        }

        public decimal NumerKonta
        {
            get { return _numerKonta; }
            set
            {
                if (decimal.Equals(_numerKonta, value)) return;
                _numerKonta = value;
                OnPropertyChanged(EventArgsCache.NumerKonta);
            }
        }

        #region INotifyPropertyChanged Support

        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }

        #endregion
    }
}
