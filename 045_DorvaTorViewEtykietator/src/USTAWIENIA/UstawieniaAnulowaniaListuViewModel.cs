/*
 * Loads the letter-cancellation settings from a settings file when constructed, and lets the user
 * edit two transaction lists in modal dialogs: one used after a cancellation and one used after an
 * error. Each dialog works on its own KonfiguracjaTransakcjiViewModel, and its list replaces the
 * stored one only if the dialog reports it was saved. PrzedZapisem validates the edited settings
 * and writes them back to the same file only when validation passes.
 */
namespace DorvaTor.View.Etykietator.USTAWIENIA
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using COMMON;
    using COMMON.BASE;
    using Model.Etykietator.ANULOWANIE;
    using Model.INTERFEJSY;
    using ModelSTD.USTAWIENIA.INTERFEJSY;
    using POLACZENIE;

    public class UstawieniaAnulowaniaListuViewModel : UstawieniaViewModelBase
    {
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private IMessageBoxService _messageService;
        private IWindowService _windowService;
        private UstawieniaAnulowaniaListow _ustawienia;

        public UstawieniaAnulowaniaListuViewModel(IBazaUstawienPlikowych bazaUstawienPlikowych, IMessageBoxService messageService, IWindowService windowService)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));

            // Assigning through the property rather than the field raises change notifications for
            // the loaded settings.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<UstawieniaAnulowaniaListow>(UstawieniaAnulowaniaListow.NAZWA_PLIKU);
        }

        public UstawieniaAnulowaniaListow Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Reassigning the same settings raises no notifications.
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                // Each read of the command properties builds a new RelayCommand, so these
                // notifications make bindings fetch fresh ones.
                OnPropertyChanged(nameof(OtworzTransakcjePozytywne));
                OnPropertyChanged(nameof(KonfigurujTransakcjeNegatywne));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// A new command is built on every read, and it can always execute.
        /// </summary>
        public ICommand OtworzTransakcjePozytywne => new RelayCommand(OtworzTransakcjePozytywneExecute,
            () => true);

        public void OtworzTransakcjePozytywneExecute()
        {
            var viewModel = new KonfiguracjaTransakcjiViewModel(Ustawienia.TransakcjePoAnulowaniu);
            new KonfiguracjaTransakcjiView(viewModel).ShowDialog();

            // ToList takes a new list from the dialog's displayed transactions. If the dialog is
            // closed without saving, the previous list stays in place.
            if (viewModel.CzyZapisany)
                Ustawienia.TransakcjePoAnulowaniu = viewModel.WyswietloneTransakcje.ToList();
        }

        public ICommand KonfigurujTransakcjeNegatywne => new RelayCommand(KonfigurujTransakcjeNegatywneExecute,
            () => true);

        public void KonfigurujTransakcjeNegatywneExecute()
        {
            var viewModel = new KonfiguracjaTransakcjiViewModel(Ustawienia.TransakcjePoBledzie);
            new KonfiguracjaTransakcjiView(viewModel).ShowDialog();

            if (viewModel.CzyZapisany)
                Ustawienia.TransakcjePoBledzie = viewModel.WyswietloneTransakcje.ToList();
        }

        /// <summary>
        /// Returns false without writing when cancellation handling is on but
        /// CzyUstawionoTransakcje reports the transactions are not set, so the save is refused
        /// until both lists are configured. With cancellation off, the settings are written as they
        /// are.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (Ustawienia.AnulujPrzesylki && !Ustawienia.CzyUstawionoTransakcje())
            {
                _messageService.ShowError("Przy włączonej obsludze anulowania listów wymagane jest podanie transakcji pozytywnej i negatywnej.");
                return false;
            }

            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
