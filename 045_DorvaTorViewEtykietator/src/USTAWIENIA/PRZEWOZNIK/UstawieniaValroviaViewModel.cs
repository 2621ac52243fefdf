/*
 * Loads the Valrovia carrier settings from file storage on construction and saves them back in
 * PrzedZapisem. KonfigurujWymiary lets the user edit the maximum parameters in a dialog that works
 * on an XML-serialized deep copy. The copy replaces MaksymalneParametry only when the dialog's
 * CzyZapisany is set once ShowWindow returns. The constructor rejects null services with
 * ArgumentNullException.
 */
using DevExpress.Mvvm.UI;
using DorvaTor.Model;
using DorvaTor.Model.Etykietator.USTAWIENIA.PRZEWOZNIKAk;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL;
using System;
using System.Windows.Input;

namespace DorvaTor.View.Etykietator.USTAWIENIA.PRZEWOZNIK
{
    public class UstawieniaValroviaViewModel : UstawieniaViewModelBase
    {
        readonly IBazaUstawienPlikowych _bazaPlikowa;
        readonly IWindowService _windowService;
        readonly IMessageBoxService _messageService;
        public UstawieniaValroviaViewModel(IBazaUstawienPlikowych bazaPlikowa, IWindowService windowService, IMessageBoxService messageService)
        {
            _bazaPlikowa = bazaPlikowa ?? throw new ArgumentNullException(nameof(bazaPlikowa));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));

            // Assigned via the setter so bindings are notified of the loaded settings and the
            // command.
            Ustawienia = _bazaPlikowa.ZPliku<UstawieniaValrovia>(UstawieniaValrovia.NAZWA_PLIKU);
        }

        UstawieniaValrovia _ustawienia;
        public UstawieniaValrovia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // An identical value returns early without notifications.
                if (object.Equals(_ustawienia, value)) return;
                _ustawienia = value;
                // The command property yields a new RelayCommand per read, hence the explicit
                // notification.
                RaisePropertyChanged(() => KonfigurujWymiary);
                RaisePropertyChanged(() => Ustawienia);
            }
        }

        public ICommand KonfigurujWymiary
        {
            get
            {
                // The command has no enabling condition.
                return new RelayCommand(KonfigurujWymiaryExecute, () => true);
            }

        }

        void KonfigurujWymiaryExecute()
        {
            // Cloning through XML serialization keeps cancelled dialog edits away from the stored
            // settings.
            MaksymalneWymiaryValrovia mwp = SerializacjaXml.KlonujSerializujac(Ustawienia.MaksymalneParametry);

            var vm = new MaksymalneParametryValroviaViewModel(_windowService, _messageService, mwp);
            _windowService.ShowWindow(vm, "Maksymalne wymiary");
            if (vm.CzyZapisany) //zapisane maja ustawienie czy zapisane, to by nie nadpisywalo instancji ustawien
                Ustawienia.MaksymalneParametry = vm.Ustawienia;
        }


        /// <summary>
        /// Persists all Valrovia settings and unconditionally returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaPlikowa.DoPliku(Ustawienia);
            return true;
        }

    }
}
