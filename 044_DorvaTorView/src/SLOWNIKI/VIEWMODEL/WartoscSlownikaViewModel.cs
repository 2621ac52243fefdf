/*
 * Holds one generic dictionary value for a dialog that is read-only by default. When preview is
 * off, PrzedZapisem records the save in CzyZapisane and returns true; in preview it returns false.
 */
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.SLOWNIKI.VIEWMODEL
{
    public class WartoscSlownikaViewModel : UstawieniaViewModelBase
    {
        private bool _czyPodglad;
        private bool _czyZapisane;
        private WartoscSlownika _wartosc;

        public WartoscSlownikaViewModel()
        {
            Inicjalizacja();
        }
        public WartoscSlownikaViewModel(WartoscSlownika wartosc, bool czyPodglad)
        {
            Inicjalizacja();

            CzyPodglad = czyPodglad;
            Wartosc = wartosc;
        }

        /// <summary>
        /// Preview is switched on first, so the parameterless constructor gives a read-only dialog,
        /// and the other constructor overrides it with czyPodglad.
        /// </summary>
        private void Inicjalizacja()
        {
            CzyPodglad = true;
        }

        public bool CzyPodglad
        {
            get => _czyPodglad;
            set
            {
                if (_czyPodglad == value) return;
                _czyPodglad = value;
                OnPropertyChanged(nameof(CzyPodglad));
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

        public WartoscSlownika Wartosc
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
        /// Does not persist Wartosc; it only flags the save.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (!CzyPodglad)
            {
                CzyZapisane = true;
                return true;
            }
            return false;
        }
    }
}
