using System;
using System.ComponentModel;

namespace DorvaTor.Model.APACZKA
{
    /// <summary>
    /// Cash-on-delivery data: the bank account the amount goes to, and the amount. NumerKonta
    /// starts null and Kwota starts at 0. Neither setter validates, so an empty account or a
    /// negative amount is stored as given.
    /// </summary>
    [Serializable]
    public class PobranieApaczka : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// low level reference for property NumerKonta
        /// </summary>
        private string _numerKonta;

        /// <summary>
        /// low level reference for property Kwota
        /// </summary>
        private decimal _kwota;
        #endregion

        #region Properties Definition

        /// <summary>
        /// numer konta bankowego
        /// </summary>
        public string NumerKonta
        {
            get
            {
                return this._numerKonta;
            }
            set
            {
                PobranieApaczka instance = this;
                if (string.Equals(this._numerKonta, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._numerKonta = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("NumerKonta"));
            }
        }

        /// <summary>
        /// kwota przesylki pobraniowej
        /// </summary>
        public decimal Kwota
        {
            get
            {
                return this._kwota;
            }
            set
            {
                PobranieApaczka instance = this;
                // Equal amounts of different scale, such as 25.0 and 25.00, count as unchanged and
                // raise nothing.
                if (decimal.Equals(this._kwota, value))
                {
                    return;
                }
                this._kwota = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("Kwota"));
            }
        }
        #endregion

        #region Events Definition

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Constructors

        public PobranieApaczka() { }
        #endregion

        #region Raise event methods

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="eventArgs">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.
        /// </param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Raises only when a handler is attached.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, eventArgs);
            }
        }

        #endregion

    }
}
