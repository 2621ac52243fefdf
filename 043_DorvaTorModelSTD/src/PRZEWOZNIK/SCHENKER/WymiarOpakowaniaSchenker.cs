/*
 * Holds four decimal values for one package dimension (warning, maximum, minimum, default) and
 * raises PropertyChanged when any of them really changes. GetZakres formats the minimum and
 * maximum as a range string. The event's delegate is excluded from serialization, as in the other
 * option classes.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    using System;
    using System.ComponentModel;

    [Serializable]
    public class WymiarOpakowaniaSchenker : INotifyPropertyChanged
    {
        private decimal ostrzezenie;
        private decimal maksymalna;
        private decimal minimalna;
        private decimal domyslna;

        /// <summary>
        /// Sets nothing, so all four values start at 0 and GetZakres gives "&lt;0:0&gt;".
        /// </summary>
        public WymiarOpakowaniaSchenker()
        {

        }


        public decimal Ostrzezenie
        {
            get { return ostrzezenie; }
            set
            {
                // No setter checks the others. Minimalna may exceed Maksymalna, and Domyslna or
                // Ostrzezenie may fall outside the range.
                if (ostrzezenie == value) return;
                ostrzezenie = value;
                OnPropertyChanged(ArgumentyZmian.Ostrzezenie);
            }
        }

        public decimal Maksymalna
        {
            get { return maksymalna; }
            set
            {
                if (maksymalna == value) return;
                maksymalna = value;
                OnPropertyChanged(ArgumentyZmian.Maksymalna);
            }
        }

        public decimal Minimalna
        {
            get { return minimalna; }
            set
            {
                if (minimalna == value) return;
                minimalna = value;
                OnPropertyChanged(ArgumentyZmian.Minimalna);
            }
        }

        public decimal Domyslna
        {
            get { return domyslna; }
            set
            {
                if (domyslna == value) return;
                domyslna = value;
                OnPropertyChanged(ArgumentyZmian.Domyslna);
            }
        }

        /// <summary>
        /// With Minimalna 10 and Maksymalna 120.5 this gives "&lt;10:120.5&gt;". Interpolation uses
        /// the current culture, so with a comma separator it gives "&lt;10:120,5&gt;". A stored
        /// 120.50m keeps its scale and prints as 120.50.
        /// </summary>
        public string GetZakres()
        {
            return $"<{Minimalna}:{Maksymalna}>";
        }

        /// <summary>
        /// Excluded from serialization so listeners are not written out. After deserialization the
        /// event has no subscribers.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedHandler;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { PropertyChangedHandler += value; }
            remove { PropertyChangedHandler -= value; }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reads the field once, so with no subscribers nothing happens. Handler exceptions
            // reach the setter's caller after the value has changed.
            PropertyChangedHandler?.Invoke(this, eventArgs);
        }
    }
}
