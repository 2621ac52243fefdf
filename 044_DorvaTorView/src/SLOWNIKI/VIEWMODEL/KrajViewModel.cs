/*
 * Holds the country shown in a dialog, a preview flag and a saved flag, raising a property change
 * through the base class only when a value really changes. The save step succeeds only outside
 * preview, and only then marks the dialog as saved.
 */
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.SLOWNIKI.VIEWMODEL
{
    /// <summary>
    /// Dialog wrapper for one country; CzyZapisane tells the caller whether the user confirmed
    /// in edit mode.
    /// </summary>
    public class KrajViewModel : UstawieniaViewModelBase
    {
        private bool _czyTrybPodgladu;
        private bool _czyZapisane;
        private Kraj _wyswietlonyKraj;

        /// <summary>
        /// Both values go through their setters, so a change is raised only where they differ from
        /// the defaults, null and false.
        /// </summary>
        public KrajViewModel(Kraj kraj, bool czyPodglad)
        {
            WyswietlonyKraj = kraj;
            CzyTrybPodgladu = czyPodglad;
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

        public Kraj WyswietlonyKraj
        {
            get => _wyswietlonyKraj;
            set
            {
                if (Equals(_wyswietlonyKraj, value)) return;
                _wyswietlonyKraj = value;
                OnPropertyChanged(nameof(WyswietlonyKraj));
            }
        }

        /// <summary>
        /// Override of the base save hook. In preview it returns false and leaves CzyZapisane as it
        /// was, so a dialog built with czyPodglad = true can never report a save.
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
