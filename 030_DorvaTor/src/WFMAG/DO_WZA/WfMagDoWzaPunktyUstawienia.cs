/*
 * Extends the WZA export settings with pickup-point settings. The constructor sets a default
 * instance, so PunktOdbioru is not null after construction.
 */
using DorvaTor.WFMAG.MODEL.ADRESY;

namespace DorvaTor.WFMAG.DO_WZA
{
    [System.Serializable]
    public class WfMagDoWzaPunktyUstawienia : WfMagDoWzaUstawienia
    {
        private PunktOdbioruWfMagUstawienia _punktOdbioru;

        public WfMagDoWzaPunktyUstawienia()
        {
            PunktOdbioru = new PunktOdbioruWfMagUstawienia();
        }

        public PunktOdbioruWfMagUstawienia PunktOdbioru
        {
            get
            {
                return _punktOdbioru;
            }
            set
            {
                // Equals short-circuits, so setting an equal value raises no PropertyChanged.
                if (Equals(_punktOdbioru, value))
                {
                    return;
                }

                _punktOdbioru = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(PunktOdbioru)));
            }
        }
    }
}
