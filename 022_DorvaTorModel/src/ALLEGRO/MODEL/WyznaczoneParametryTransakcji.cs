/*
 * Holds values worked out for a transaction and notifies bound listeners through PropertyChanged
 * whenever one of them actually changes.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using System.ComponentModel;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    public class WyznaczoneParametryTransakcji : IPobraniowy, INotifyPropertyChanged
    {
        decimal _kwotaPobrania;
        /// <summary>
        /// Decimal comparison ignores scale, so assigning 5.00 over 5.0 raises no event; changing
        /// CzyPobraniowy does not touch this amount, so callers set both when both must change.
        /// </summary>
        public decimal KwotaPobrania { get => _kwotaPobrania; set { if (_kwotaPobrania == value) { return; } _kwotaPobrania = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(KwotaPobrania))); } }

        bool _czyPobraniowy;
        public bool CzyPobraniowy { get => _czyPobraniowy; set { if (_czyPobraniowy == value) { return; } _czyPobraniowy = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyPobraniowy))); } }


        StanTransakcji _stan;
        /// <summary>
        /// Until it is set, Stan holds the enum's zero value, and assigning that value raises
        /// nothing.
        /// </summary>
        public StanTransakcji Stan { get => _stan; set { if (_stan == value) { return; } _stan = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Stan))); } }

        /// <summary>
        /// Implementacja INotifyPropertyChanged
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) { var eventHandler = PropertyChanged; if (eventHandler != null) { eventHandler(this, eventArgs); } }

    }

}
