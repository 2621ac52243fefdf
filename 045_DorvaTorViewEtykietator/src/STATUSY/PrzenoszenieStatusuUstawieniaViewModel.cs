/*
 * Settings view model for moving statuses. It holds a PrzenoszenieStatusuUstawienia object and
 * offers two commands. Each command passes one sub-object, a title and the message service to the
 * base class's KonfiguracjaPropertyGrid, then stores the returned object back on Ustawienia.
 */
using System;
using System.Windows.Input;
using DorvaTor.Model.Etykietator.STATUSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.Etykietator.STATUSY
{
    public class PrzenoszenieStatusuUstawieniaViewModel : UstawieniaViewModelBase
    {
        private readonly IMessageBoxService _messageService;
        private PrzenoszenieStatusuUstawienia _ustawienia;

        public PrzenoszenieStatusuUstawieniaViewModel(IMessageBoxService messageService, PrzenoszenieStatusuUstawienia ustawienia)
        {
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            Ustawienia = ustawienia;
        }

        /// <summary>
        /// Replacing Ustawienia re-raises both command properties, so bindings pick up commands
        /// that read the new object.
        /// </summary>
        public PrzenoszenieStatusuUstawienia Ustawienia { get => _ustawienia; set { if (Equals(_ustawienia, value)) return; _ustawienia = value; OnPropertyChanged(() => Ustawienia); OnPropertyChanged(() => UstawieniaWarunkowWyszukiwania); OnPropertyChanged(() => UstawieniaWarunkowPrzenoszenia);} }
        public ICommand UstawieniaWarunkowWyszukiwania => new RelayCommand(() =>
        {
             // The result is cast back to WarunkiWyszukiwaniaStatusu; a returned object of another
             // type makes the cast throw InvalidCastException.
             Ustawienia.WarunkiWyszukiwania  = (DorvaTor.ModelSTD.STATUSY.WarunkiWyszukiwaniaStatusu)KonfiguracjaPropertyGrid(Ustawienia.WarunkiWyszukiwania, "Warunki wyszukiwania", _messageService);
        }, () => true);
         public ICommand UstawieniaWarunkowPrzenoszenia => new RelayCommand(() =>
         {
             Ustawienia.PrzenoszoneStatusy = (DorvaTor.ModelSTD.STATUSY.WarunkiWyboruStatusu)KonfiguracjaPropertyGrid(Ustawienia.PrzenoszoneStatusy, "Przenoszone statusy",_messageService);
        }, () => true);

        /// <summary>
        /// There is no validation here, so saving is never blocked by this view model.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }

    }
}
