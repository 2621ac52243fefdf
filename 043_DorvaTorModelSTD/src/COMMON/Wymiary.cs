/*
 * Keeps three decimal dimensions of an item with change notification, prints them as length x
 * width x height, and converts them into whole-number WymiaryCalkowitae. Each setter compares with
 * decimal.Equals and calls the virtual OnPropertyChanged only when the value differs. The
 * three-argument constructor goes through the same setters.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.COMMON
{
    [Serializable()]
    public class Wymiary : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged

        /// <summary>
        /// NonSerialized on the event's backing field keeps subscribed handlers out of the
        /// serialized data.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var helper = PropertyChanged;
            if (helper != null) helper(this, eventArgs);
        }

        #endregion
        private decimal dlugosc;
        public decimal Dlugosc
        {
            get { return this.dlugosc; }
            set
            {
                // decimal.Equals compares numeric value only, so setting 1.00 when 1.0 is stored
                // counts as no change. The old scale is kept, and ToString keeps showing one
                // decimal place.
                if (decimal.Equals(this.dlugosc, value)) return;
                this.dlugosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dlugosc)));
            }
        }

        private decimal szerokość;
        public decimal Szerokosc
        {
            get { return this.szerokość; }
            set
            {
                if (decimal.Equals(this.szerokość, value)) return;
                this.szerokość = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Szerokosc)));
            }
        }

        private decimal wysokość;
        public decimal Wysokosc
        {
            get { return this.wysokość; }
            set
            {
                if (decimal.Equals(this.wysokość, value)) return;
                this.wysokość = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wysokosc)));
            }
        }

        public Wymiary() { }

        public Wymiary(decimal dlugosc, decimal szerokosc, decimal wysokosc)
        {
            this.Dlugosc = dlugosc;
            this.Szerokosc = szerokosc;
            this.Wysokosc = wysokosc;
        }

        public override string ToString()
        {
            // string.Format uses the current culture, so 12.5, 30 and 10 print as 12,5x30x10 under
            // pl-PL.
            return string.Format("{0}x{1}x{2}", Dlugosc, Szerokosc, Wysokosc);
        }

        /// <summary>
        /// Zaokrągla liczby ceilingiem i zwraca int'y
        /// </summary>
        /// <returns></returns>
        public WymiaryCalkowitae JakoInt()
        {
            return new WymiaryCalkowitae()
            {
                Dlugosc = (uint)ZaokraglanieStd.WGoreDoCalkowitej(this.Dlugosc),
                Szerokosc = (uint)ZaokraglanieStd.WGoreDoCalkowitej(this.Szerokosc),
                Wysokosc = (uint)ZaokraglanieStd.WGoreDoCalkowitej(this.Wysokosc),
            };
        }
    }
}
