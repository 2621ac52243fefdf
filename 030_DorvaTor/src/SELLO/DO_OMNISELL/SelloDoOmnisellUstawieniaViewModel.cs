/*
 * Settings view model for the Sello-to-Omnisell conversion. The constructor loads the stored
 * settings with Odczytaj, and Zapisz writes them back.
 */
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SELLO.DO_OMNISELL
{
    public class SelloDoOmnisellUstawieniaViewModel:UstawieniaViewModelBase
    {
       
        private SelloDoOmnisellUstawienia _ustawienia;
        public SelloDoOmnisellUstawieniaViewModel() : base()
        {
            // Settings are read when the view model is created, so the view shows the stored
            // values.
            Ustawienia = SelloDoOmnisellUstawienia.Odczytaj();
        }
        public SelloDoOmnisellUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) { return; }
                _ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// Overridden in child classes if some validation is needed<br/> 
        /// If returned False saving is cancelled
        /// </summary>
        /// <returns></returns>
        public override bool PrzedZapisem()
        {
            // No validation is done here. The settings are always written, and true lets the save
            // go ahead.
            Ustawienia.Zapisz();
            return true;
        }
    }
}
