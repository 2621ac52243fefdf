/*
 * Holds three whole-number dimensions as uint, so negative sizes cannot be stored. PropertyChanged
 * is raised through the virtual OnPropertyChanged only when a setter receives a different value.
 * Wymiary.JakoInt fills this type from decimal dimensions.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.COMMON
{
    [Serializable()]
    public class WymiaryCalkowitae : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged

        /// <summary>
        /// Handlers attached to the NonSerialized event field are dropped when the object is
        /// serialized.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var helper = PropertyChanged;
            if (helper != null) helper(this, eventArgs);
        }

        #endregion
        private uint dlugosc;
        public uint Dlugosc
        {
            get { return this.dlugosc; }
            set
            {
                if (this.dlugosc == value) return;
                this.dlugosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dlugosc)));
            }
        }

        private uint szerokość;
        public uint Szerokosc
        {
            get { return this.szerokość; }
            set
            {
                if (this.szerokość == value) return;
                this.szerokość = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Szerokosc)));
            }
        }

        private uint wysokość;
        public uint Wysokosc
        {
            get { return this.wysokość; }
            set
            {
                if (this.wysokość == value) return;
                this.wysokość = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wysokosc)));
            }
        }

        /// <summary>
        /// All three dimensions start at zero, so ToString gives 0x0x0.
        /// </summary>
        public WymiaryCalkowitae() { }

        public override string ToString()
        {
            // Unsigned integers have no fractional part, so output such as 10x20x5 contains no
            // decimal separator.
            return string.Format("{0}x{1}x{2}", Dlugosc, Szerokosc, Wysokosc);
        }
    }
}
