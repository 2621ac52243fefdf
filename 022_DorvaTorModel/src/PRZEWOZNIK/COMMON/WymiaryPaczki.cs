/*
 * Holds a package's length, width and height as decimals. Each setter raises PropertyChanged only
 * when the value really changes, so bound views can refresh.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.COMMON
{
    [Serializable]
    public class WymiaryPaczki : INotifyPropertyChanged
    {
        private decimal _dlugosc;
        public decimal Dlugosc
        {
            get
            {
                return _dlugosc;
            }

            set
            {
                // Assigning the same value does nothing and raises no event. Decimal equality
                // ignores scale, so 10.0 and 10 count as equal.
                if (this._dlugosc == value)
                {
                    return;
                }
                this._dlugosc = value;
                // Raised after the field is stored, so handlers reading the property see the new
                // value.
                this.OnPropertyChanged(new PropertyChangedEventArgs("Dlugosc"));
            }
        }

        private decimal _szerokosc;
        public decimal Szerokosc
        {
            get
            {
                return _szerokosc;
            }

            set
            {
                if (this._szerokosc == value)
                {
                    return;
                }
                this._szerokosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Szerokosc"));
            }
        }

        private decimal _wysokosc;
        public decimal Wysokosc
        {
            get
            {
                return _wysokosc;
            }

            set
            {
                if (this._wysokosc == value)
                {
                    return;
                }
                this._wysokosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Wysokosc"));
            }
        }

        public WymiaryPaczki()
        {
        }

        #region INotifyPropertyChanged Members
        /// <summary>
        /// The event's backing field is left out of serialization. After deserialization the event
        /// starts with no handlers, and subscribers must attach again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, eventArgs);
            }
        }
        #endregion
    }
}
