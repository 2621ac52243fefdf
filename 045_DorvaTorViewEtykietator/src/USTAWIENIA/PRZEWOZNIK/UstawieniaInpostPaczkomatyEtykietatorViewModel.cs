/*
 * Loads the InPost locker label settings from file storage and writes them back in PrzedZapisem. A
 * command opens a dialog for the maximum parcel dimensions per size class. The command passes the
 * live MaksymalneWymiaryGabarytow object to that dialog. It assigns the dialog's Ustawienia back
 * only when CzyZapisany is true after ShowWindow. The injected services are stored without null
 * checks.
 */
using DevExpress.Mvvm.UI;
using DorvaTor.Model.Etykietator.USTAWIENIA.PRZEWOZNIKA.INPOST_SHIPX;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEWMODEL;
using System.Windows.Input;

namespace DorvaTor.View.Etykietator.USTAWIENIA.PRZEWOZNIK
{

    public class UstawieniaInpostPaczkomatyEtykietatorViewModel : UstawieniaViewModelBase
    {
        IBazaUstawienPlikowych _bazaPlikowa;
        IWindowService _windowService;
        public UstawieniaInpostPaczkomatyEtykietatorViewModel(IBazaUstawienPlikowych bazaPlikowa, IWindowService windowService)
        {
            // No null checks here; a null storage service fails on the load that follows.
            _bazaPlikowa = bazaPlikowa;
            _windowService = windowService;

            // Set through the property so the change notifications for the settings and the
            // command are raised.
            Ustawienia = _bazaPlikowa.ZPliku<UstawieniaInpostPaczkomatyEtykietator>(UstawieniaInpostPaczkomatyEtykietator.NAZWA_PLIKU);
        }
        UstawieniaInpostPaczkomatyEtykietator _ustawienia;
        public UstawieniaInpostPaczkomatyEtykietator Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (object.Equals(_ustawienia, value)) return;
                _ustawienia = value;
                // A new RelayCommand is created on each read of the command, so it is re-announced
                // whenever the settings object changes.
                RaisePropertyChanged(() => PokazOknoUstawienMaksymalnychWymiarowPaczki);
                RaisePropertyChanged(() => Ustawienia);
            }
        }


        public ICommand PokazOknoUstawienMaksymalnychWymiarowPaczki
        {
            get
            {
                return new RelayCommand(PokazOknoUstawienMaksymalnychWymiarowPaczkiExecute, CanPokazOknoUstawienMaksymalnychWymiarowPaczkiExecute);
            }

        }

        /// <summary>
        /// No condition; the command is always enabled.
        /// </summary>
        public bool CanPokazOknoUstawienMaksymalnychWymiarowPaczkiExecute()
        {
            return true;
        }

        public void PokazOknoUstawienMaksymalnychWymiarowPaczkiExecute()
        {
            // The dialog receives the current object rather than a copy.
            var vm = new UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomatViewModel(Ustawienia.MaksymalneWymiaryGabarytow);
            _windowService.ShowWindow(vm, "Definicja maksymalnych wymiarow paczki paczkomat");
            if (vm.CzyZapisany) //zapisane maja ustawienie czy zapisane, to by nie nadpisywalo instancji ustawien
                Ustawienia.MaksymalneWymiaryGabarytow = vm.Ustawienia;
        }
        /// <summary>
        /// Writes Ustawienia to file and always returns true, so nothing in this view blocks
        /// saving.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaPlikowa.DoPliku(Ustawienia);
            return true;
        }
    }
}
