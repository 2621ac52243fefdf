/*
 * Loads the InPost Allegro locker label settings from file storage and saves them back in
 * PrzedZapisem. The PokazOknoUstawienMaksymalnychWymiarowPaczki command opens a dialog for the
 * size-class limits. It hands the dialog the current MaksymalneWymiaryGabarytow object itself, not
 * a clone. It copies the dialog's Ustawienia back only when CzyZapisany is set after ShowWindow.
 * Unlike some sibling view models, the constructor does not check its arguments for null.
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
    public class UstawieniaInpostAllegroPaczkomatyEtykietatorViewModel : UstawieniaViewModelBase
    {
        IBazaUstawienPlikowych _bazaPlikowa;
        IWindowService _windowService;
        public UstawieniaInpostAllegroPaczkomatyEtykietatorViewModel(IBazaUstawienPlikowych bazaPlikowa, IWindowService windowService)
        {
            // A null bazaPlikowa is not rejected here; it surfaces as a NullReferenceException on
            // the load below.
            _bazaPlikowa = bazaPlikowa;
            _windowService = windowService;

            // The loaded object goes through the setter, which notifies both the settings and the
            // command.
            Ustawienia = _bazaPlikowa.ZPliku<UstawieniaInpostAllegroPaczkomatyEtykietator>(UstawieniaInpostAllegroPaczkomatyEtykietator.NAZWA_PLIKU);
        }
        UstawieniaInpostAllegroPaczkomatyEtykietator _ustawienia;
        public UstawieniaInpostAllegroPaczkomatyEtykietator Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (object.Equals(_ustawienia, value)) return;
                _ustawienia = value;
                // The command getter returns a fresh RelayCommand on each read, so bindings must
                // be told to re-read it.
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
        /// Always true, so the dialog can be opened at any time.
        /// </summary>
        public bool CanPokazOknoUstawienMaksymalnychWymiarowPaczkiExecute()
        {
            return true;
        }

        public void PokazOknoUstawienMaksymalnychWymiarowPaczkiExecute()
        {
            // The existing MaksymalneWymiaryGabarytow instance is passed in as is; whether the
            // dialog edits it in place depends on that view model.
            var vm = new UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomatViewModel(Ustawienia.MaksymalneWymiaryGabarytow);
            _windowService.ShowWindow(vm, "Definicja maksymalnych wymiarow paczki paczkomat");
            if (vm.CzyZapisany) //zapisane maja ustawienie czy zapisane, to by nie nadpisywalo instancji ustawien
                Ustawienia.MaksymalneWymiaryGabarytow = vm.Ustawienia;

        }
        /// <summary>
        /// Persists the current settings and always reports success.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaPlikowa.DoPliku(Ustawienia);
            return true;
        }
    }
}
