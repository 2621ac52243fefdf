/*
 * Settings view model for the parcel-count options. It exposes a LiczbaPaczekSelloUstawienia
 * instance for binding and validates it before saving. The check in PrzedZapisem matches the
 * zero-limit exception in LiczbaPaczekSelloService.Wylicz, so a saved configuration that splits by
 * weight cannot reach that division with a zero limit. The message service is injected, so the
 * validation dialog goes through IMessageBoxService rather than a direct MessageBox call.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Windows;

namespace DorvaTor.SELLO.DO_LISTU_COMMON
{

    public class LiczbaPaczekSelloUstawieniaViewModel : UstawieniaViewModelBase
    {
        private IMessageBoxService _messageService;
        private LiczbaPaczekSelloUstawienia _ustawienia;
        public LiczbaPaczekSelloUstawieniaViewModel(LiczbaPaczekSelloUstawienia ustawienia, IMessageBoxService messageService) : base()
        {
            Ustawienia = ustawienia;
            _messageService = messageService;
        }
        public LiczbaPaczekSelloUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Assigning the same instance again raises no PropertyChanged, so bound views are
                // not refreshed needlessly.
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
            // Only the weight-split mode needs a limit. With a fixed count or the Allegro count, a
            // zero LimitWagi is accepted.
            if(Ustawienia.CzyZPodzialuWagi && Ustawienia.LimitWagi==0)
            {
                // The dialog uses the Hand icon, and returning false keeps the invalid settings
                // from being saved.
                _messageService.Show("Wpisz wagę na podstawie której mają być wyznaczane paczki!", "Walidacja", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            return true;
        }
    }
}
