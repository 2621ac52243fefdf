/*
 * Stores one ShipX address as six serializable properties. Each setter compares the new value with
 * the stored one and, on a difference, stores it and goes through OnPropertyChanged with a fresh
 * PropertyChangedEventArgs named after the property.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    /// <summary>
    /// Address of a ShipX sender or recipient. Setters raise PropertyChanged only when the value
    /// really changes.
    /// </summary>
    [Serializable]
    public class AdresInPostShipX : INotifyPropertyChanged
    {
        /// <summary>
        /// Zero until set. The setter compares the numbers directly, so setting 0 on a new address
        /// raises nothing.
        /// </summary>
        private long _id;
        private string _kodKraju;
        private string _kodPocztowy;
        private string _miejscowosc;
        private string _ulica;
        private string _numerDomu;

        /// <summary>
        /// Left out of serialization, so a saved address keeps no handlers, and after loading the
        /// event starts empty.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public long Id
        {
            get => _id;
            set
            {
                if (_id == value)
                {
                    return;
                }

                _id = value;
                // A new notice is allocated on each change. nameof keeps the name in step with the
                // property if it is renamed.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        public string KodKraju
        {
            get => _kodKraju;
            set
            {
                // Ordinal comparison: case and accents count, and null equals null. Null differs
                // from an empty string, so replacing null with "" notifies.
                if (string.Equals(_kodKraju, value, StringComparison.Ordinal))
                {
                    return;
                }

                _kodKraju = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodKraju)));
            }
        }

        public string KodPocztowy
        {
            get => _kodPocztowy;
            set
            {
                if (string.Equals(_kodPocztowy, value, StringComparison.Ordinal))
                {
                    return;
                }

                _kodPocztowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodPocztowy)));
            }
        }

        public string Miejscowosc
        {
            get => _miejscowosc;
            set
            {
                if (string.Equals(_miejscowosc, value, StringComparison.Ordinal))
                {
                    return;
                }

                _miejscowosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Miejscowosc)));
            }
        }

        public string Ulica
        {
            get => _ulica;
            set
            {
                if (string.Equals(_ulica, value, StringComparison.Ordinal))
                {
                    return;
                }

                _ulica = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ulica)));
            }
        }

        public string NumerDomu
        {
            get => _numerDomu;
            set
            {
                if (string.Equals(_numerDomu, value, StringComparison.Ordinal))
                {
                    return;
                }

                _numerDomu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerDomu)));
            }
        }

        /// <summary>
        /// Raises the event without checking for a change, so a derived class calling it directly
        /// gets a notice every time.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
