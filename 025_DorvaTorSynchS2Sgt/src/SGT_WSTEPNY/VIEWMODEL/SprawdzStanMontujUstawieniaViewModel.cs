/*
 * View model for the SprawdzStanMontuj settings editor. It wraps one SprawdzStanMontujUstawienia
 * object, which the main settings screen reads back through Ustawienia.
 */
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL
{
    [System.Serializable]
    public class SprawdzStanMontujUstawieniaViewModel : UstawieniaViewModelBase
    {
        private SprawdzStanMontujUstawienia _ustawienia;

        public SprawdzStanMontujUstawieniaViewModel(SprawdzStanMontujUstawienia ustawienia)
        {
            Ustawienia = ustawienia;
        }

        public SprawdzStanMontujUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Assigning the same object, or null over null, raises no change notification.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }


        /// <summary>
        /// Has no checks and always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
