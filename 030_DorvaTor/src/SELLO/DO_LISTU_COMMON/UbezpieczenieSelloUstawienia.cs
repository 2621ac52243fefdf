/*
 * Holds the insurance options as bindable, serializable state. Three flags choose the source of
 * the amount and its adjustment, and Domyslne carries the fixed amount. Setters notify only on
 * change. Nothing here makes CzyZPaczki and CzyDomyslne exclusive, and Domyslne accepts any
 * decimal, including zero and negative values.
 */
namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Where UbezpieczenieSelloService takes the insurance amount from.
    /// </summary>
    [Serializable]
    public class UbezpieczenieSelloUstawienia : INotifyPropertyChanged
    {
        private bool _czyZPaczki;
        private bool _czyDomyslne;
        private decimal _domyslne;
        private bool _czyZwiekszajDoPobrania;

        /// <summary>
        /// The insurance amount of the parcel.
        /// </summary>
        public bool CzyZPaczki
        {
            get { return _czyZPaczki; }
            set
            {
                // Unchanged values return early, so a bound checkbox that re-sends its current
                // state raises no PropertyChanged.
                if (Equals(_czyZPaczki, value)) return;
                _czyZPaczki = value;
                OnPropertyChanged(nameof(CzyZPaczki));
            }
        }

        public bool CzyDomyslne
        {
            get { return _czyDomyslne; }
            set
            {
                if (Equals(_czyDomyslne, value)) return;
                _czyDomyslne = value;
                OnPropertyChanged(nameof(CzyDomyslne));
            }
        }

        public decimal Domyslne
        {
            get { return _domyslne; }
            set
            {
                if (Equals(_domyslne, value)) return;
                _domyslne = value;
                OnPropertyChanged(nameof(Domyslne));
            }
        }

        /// <summary>
        /// Raises the insurance to the cash-on-delivery amount when that is higher.
        /// </summary>
        public bool CzyZwiekszajDoPobrania
        {
            get { return _czyZwiekszajDoPobrania; }
            set
            {
                if (Equals(_czyZwiekszajDoPobrania, value)) return;
                _czyZwiekszajDoPobrania = value;
                OnPropertyChanged(nameof(CzyZwiekszajDoPobrania));
            }
        }

        /// <summary>
        /// The event's delegate is excluded from serialization, so handlers attached by the UI are
        /// not written with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
