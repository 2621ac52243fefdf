/*
 * Loads the automat settings from a settings file when constructed. PrzedZapisem runs three checks
 * in order and shows the first failing message. It writes the settings back to the file only when
 * all three checks pass.
 */
namespace DorvaTor.View.Etykietator.USTAWIENIA
{
    using System;
    using COMMON.BASE;
    using Model.Etykietator.Automat;
    using Model.INTERFEJSY;
    using ModelSTD.USTAWIENIA.INTERFEJSY;

    public class UstawieniaAutomatuEtykietatoraViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly IMessageBoxService _messageService;
        private UstawieniaAutomatuEtykietatora _ustawienia;

        public UstawieniaAutomatuEtykietatoraViewModel(IBazaUstawienPlikowych bazaUstawienPlikowych, IMessageBoxService messageService)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));

            Ustawienia = _bazaUstawienPlikowych.ZPliku<UstawieniaAutomatuEtykietatora>(UstawieniaAutomatuEtykietatora.NAZWA_PLIKU);
        }

        public UstawieniaAutomatuEtykietatora Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// Returning false leaves the file untouched. The checks stop at the first failure.
        /// </summary>
        public override bool PrzedZapisem()
        {
            // Working hours and a break are mutually exclusive, so enabling both is rejected
            // before either time range is examined.
            if (Ustawienia.CzyPracaWOkreslonychGodzinach && Ustawienia.CzyPrzerwaWPracy)
            {
                _messageService.ShowError("Nie można ustawić godzin pracy i przerwy w pracy jednocześnie.");
                return false;
            }

            // The check uses >=, so a start equal to the end fails too. For example, 08:00 to
            // 08:00 is rejected, while 08:00 to 16:00 passes.
            if (Ustawienia.CzyPracaWOkreslonychGodzinach && Ustawienia.GodzinaPracyOd >= Ustawienia.GodzinaPracyDo)
            {
                _messageService.ShowError("Godzina rozpoczęcia pracy nie może być większa niż godzina jej zakończenia.");
                return false;
            }

            // Break times are checked only when a break is enabled. Stale values left behind while
            // it is off are ignored.
            if (Ustawienia.CzyPrzerwaWPracy && Ustawienia.GodzinaPrzerwyOd >= Ustawienia.GodzinaPrzerwyDo)
            {
                _messageService.ShowError("Godzina rozpoczęcia przerwy nie może być większa niż godzina jej zakończenia.");
                return false;
            }

            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
