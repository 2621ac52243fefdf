/*
 * Holds the package-count options as bindable, serializable state. Each setter stores a new value
 * and raises PropertyChanged only when it differs from the old one, so bound controls refresh
 * without repeated notifications. The three Czy flags are separate booleans, and nothing here
 * stops several of them from being true at once. StalaLiczba and LimitWagi accept any int or
 * decimal, including zero and negative numbers, because no range is checked here.
 */
namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// How LiczbaPaczekSelloService works out the number of packages of a parcel (checked in the order of
    /// the properties); none chosen gives 0.
    /// </summary>
    [Serializable]
    public class LiczbaPaczekSelloUstawienia : INotifyPropertyChanged
    {
        private bool _czyStalaLiczba;
        private int _stalaLiczba;
        private bool _czyZObliczeniaAllegro;
        private bool _czyZPodzialuWagi;
        private decimal _limitWagi;

        public bool CzyStalaLiczba
        {
            get { return _czyStalaLiczba; }
            set
            {
                // The static object.Equals boxes both bools and compares their values, so setting
                // the same value again is a silent no-op.
                if (Equals(_czyStalaLiczba, value)) return;
                _czyStalaLiczba = value;
                OnPropertyChanged(nameof(CzyStalaLiczba));
            }
        }

        public int StalaLiczba
        {
            get { return _stalaLiczba; }
            set
            {
                if (Equals(_stalaLiczba, value)) return;
                _stalaLiczba = value;
                OnPropertyChanged(nameof(StalaLiczba));
            }
        }

        /// <summary>
        /// The number of packages Allegro worked out for the order.
        /// </summary>
        public bool CzyZObliczeniaAllegro
        {
            get { return _czyZObliczeniaAllegro; }
            set
            {
                if (Equals(_czyZObliczeniaAllegro, value)) return;
                _czyZObliczeniaAllegro = value;
                OnPropertyChanged(nameof(CzyZObliczeniaAllegro));
            }
        }

        /// <summary>
        /// The goods weight divided by LimitWagi, rounded up.
        /// </summary>
        public bool CzyZPodzialuWagi
        {
            get { return _czyZPodzialuWagi; }
            set
            {
                if (Equals(_czyZPodzialuWagi, value)) return;
                _czyZPodzialuWagi = value;
                OnPropertyChanged(nameof(CzyZPodzialuWagi));
            }
        }

        public decimal LimitWagi
        {
            get { return _limitWagi; }
            set
            {
                if (Equals(_limitWagi, value)) return;
                _limitWagi = value;
                OnPropertyChanged(nameof(LimitWagi));
            }
        }

        /// <summary>
        /// The event's delegate field is kept out of [Serializable] serialization, so subscribers
        /// such as bound UI objects are never written along with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call makes raising the event harmless when nothing has subscribed
        /// yet.
        /// </summary>
        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
