/*
 * Holds one parcel dictionary value for a dialog that is either read-only or editable.
 * PrzedZapisem sets CzyZapisane and returns true only when the dialog is not in preview mode. The
 * view model itself writes the value nowhere.
 */
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.SLOWNIKI.VIEWMODEL
{
    public class WartoscSlownikaPaczekViewModel : UstawieniaViewModelBase
    {
        private bool _czyTrybPodgladu;
        private bool _czyZapisane;
        private WartoscSlownikaPaczek _wartosc;

        public WartoscSlownikaPaczekViewModel()
        {
            Inicjalizacja();
        }
        public WartoscSlownikaPaczekViewModel(WartoscSlownikaPaczek paczka, bool czyPodglad)
        {
            Inicjalizacja();


            Wartosc = paczka;
            // This runs after Inicjalizacja has forced preview on, so passing false raises
            // CzyTrybPodgladu twice: first true, then false.
            CzyTrybPodgladu = czyPodglad;
        }

        private void Inicjalizacja()
        {
            CzyTrybPodgladu = true;
        }

        public bool CzyTrybPodgladu
        {
            get => _czyTrybPodgladu;
            set
            {
                if (_czyTrybPodgladu == value) return;
                _czyTrybPodgladu = value;
                OnPropertyChanged(nameof(CzyTrybPodgladu));
            }
        }

        public bool CzyZapisane
        {
            get => _czyZapisane;
            set
            {
                if (_czyZapisane == value) return;
                _czyZapisane = value;
                OnPropertyChanged(nameof(CzyZapisane));
            }
        }

        public WartoscSlownikaPaczek Wartosc
        {
            get => _wartosc;
            set
            {
                if (Equals(_wartosc, value)) return;
                _wartosc = value;
                OnPropertyChanged(nameof(Wartosc));
            }
        }

        /// <summary>
        /// In preview mode it returns false and CzyZapisane stays unchanged, which tells a saved
        /// edit apart from a dismissed preview.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (!CzyTrybPodgladu)
            {
                CzyZapisane = true;
                return true;
            }
            return false;
        }
    }
}
