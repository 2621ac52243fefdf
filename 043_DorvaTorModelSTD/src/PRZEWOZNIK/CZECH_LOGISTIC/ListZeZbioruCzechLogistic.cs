/*
 * Pairs an entry from a shipment set with its stored history view and picks which tracking number
 * to show for it; both setters notify through the base class only on change.
 */
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ENUMS;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC
{
    public class ListZeZbioruCzechLogistic : RekordListyBase
    {
        private void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            OnPropertyChanged(eventArgs);
        }

        private ListCzechLogisitcInfo _zbior;
        private WyswietlanyListCzechLogistic _historia;

        public ListCzechLogisitcInfo Zbior
        {
            get { return _zbior; }
            set
            {
                if (Equals(_zbior, value)) return;
                _zbior = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Zbior)));
            }
        }

        public WyswietlanyListCzechLogistic Historia
        {
            get { return _historia; }
            set
            {
                if (Equals(_historia, value)) return;
                _historia = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Historia)));
            }
        }

        public string GetNumer()
        {
            // The set's tracking number wins when present; a null Zbior or a blank or whitespace
            // number falls back to the history's list number, which then requires Historia to be
            // non-null.
            if ((Zbior != null) && !string.IsNullOrWhiteSpace(Zbior.NumerTrackingu)) return Zbior.NumerTrackingu;
            return Historia.NumerListu;
        }
    }
}
