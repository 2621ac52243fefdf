/*
 * Wraps a UstawienieTerminuRealizacjUstawienia object for its settings view. The setter raises a
 * change notification only when a different object is assigned.
 */
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL
{
    public class UstawienieTerminuRealizacjUstawieniaViewModel : UstawieniaViewModelBase
    {
        #region Pole Ustawienia
        private UstawienieTerminuRealizacjUstawienia _ustawienia;
        /// <summary>
        /// Ustawienia dla widoku.
        /// </summary>
        public UstawienieTerminuRealizacjUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                OnPropertyChanged(() => Ustawienia);
            }
        }
        #endregion

        public UstawienieTerminuRealizacjUstawieniaViewModel(UstawienieTerminuRealizacjUstawienia ustawienia)
        {
            Ustawienia = ustawienia;
        }

        /// <summary>
        /// Always reports success, with no check of the settings.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
