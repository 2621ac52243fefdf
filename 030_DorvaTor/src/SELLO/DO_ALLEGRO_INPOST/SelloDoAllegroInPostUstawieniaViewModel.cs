/*
 * This view model drives the settings screen for the Sello-to-Allegro-InPost conversion. It loads
 * the stored settings when constructed and exposes the package type names and the sending methods
 * for binding. Two commands open dialogs: one edits the weight ranges, the other edits the maximum
 * package dimensions. A dialog's result is written back into Ustawienia only when that dialog
 * reports it was saved. The settings reach storage only when PrzedZapisem runs.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEWMODEL;

namespace DorvaTor.SELLO.DO_ALLEGRO_INPOST
{
    public class SelloDoAllegroInPostUstawieniaViewModel : UstawieniaViewModelBase
    {
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private SelloDoAllegroInPostUstawienia _ustawienia;
        private ObservableCollection<string> _typyPrzesylek;
        private ObservableCollection<SposobNadaniaPrzesylki> _dostepneSposobyNadaniaPrzesylki;
        public SelloDoAllegroInPostUstawieniaViewModel(IWindowService windowService, IMessageBoxService messageService)
        {
            _windowService = windowService;
            _messageService = messageService;
            // Assigning through the property, not the field, raises the change notifications for
            // the settings and both commands.
            Ustawienia = SelloDoAllegroInPostUstawienia.Odczytaj();
            // The choices are the member names of the parcel-locker TypPaczkiPaczkomat enum as
            // strings. This is a different enum from the ShipX one imported above.
            TypyPrzesylek = new ObservableCollection<string>(Enum.GetNames(typeof(DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS.TypPaczkiPaczkomat)));
            DostepneSposobyNadaniaPrzesylki = EnumExtension.GetObservableCollection<SposobNadaniaPrzesylki>();
        }

        public SelloDoAllegroInPostUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // If the same settings are assigned again, the method returns early and raises no
                // notifications.
                if (Equals(_ustawienia, value))
                {
                    return;
                }
                _ustawienia = value;
                // Raising change notifications for the command properties makes bindings read them
                // again after the settings object has been replaced.
                OnPropertyChanged(nameof(UstawieniaZakresuWag));
                OnPropertyChanged(nameof(PokazOknoUstawienMaksymalnychWymiarowPaczki));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }
        public System.Collections.ObjectModel.ObservableCollection<string> TypyPrzesylek
        {
            get { return _typyPrzesylek; }
            set
            {
                if (Equals(_typyPrzesylek, value))
                {
                    return;
                }
                _typyPrzesylek = value;
                OnPropertyChanged(nameof(TypyPrzesylek));
            }
        }
        public System.Collections.ObjectModel.ObservableCollection<SposobNadaniaPrzesylki> DostepneSposobyNadaniaPrzesylki
        {
            get { return _dostepneSposobyNadaniaPrzesylki; }
            set
            {
                if (Equals(_dostepneSposobyNadaniaPrzesylki, value))
                {
                    return;
                }
                _dostepneSposobyNadaniaPrzesylki = value;
                OnPropertyChanged(nameof(DostepneSposobyNadaniaPrzesylki));
            }
        }
        public ICommand UstawieniaZakresuWag {
            get
            {
                // Each read of this property builds a new RelayCommand, and the command can always
                // run.
                return new RelayCommand(UstawieniaZakresuWagExecute, () => true);
            }
        }
        public void UstawieniaZakresuWagExecute()
        {
            // The dialog starts from the current weight ranges. Once ShowWindow returns, the
            // ranges are replaced with a copy of the displayed ones, but only if the user saved.
            ZakresyWagDlaGabarytowViewModel vm = new ZakresyWagDlaGabarytowViewModel(Ustawienia.TypZWagiZakresy, _messageService);
            _windowService.ShowWindow(vm, "Zakresy wag");
            if (vm.CzyZapisany)
            {
                Ustawienia.TypZWagiZakresy = vm.WyswietloneZakresy.ToList();
            }           
        }
        public ICommand PokazOknoUstawienMaksymalnychWymiarowPaczki
        {
            get
            {
                return new RelayCommand(PokazOknoUstawienMaksymalnychWymiarowPaczkiExecute, CanPokazOknoUstawienMaksymalnychWymiarowPaczkiExecute);
            }
        }

        public bool CanPokazOknoUstawienMaksymalnychWymiarowPaczkiExecute()
        {
            return true;
        }
        public void PokazOknoUstawienMaksymalnychWymiarowPaczkiExecute()
        {
            // When the dialog is saved, the maximum dimensions are replaced with the dialog's
            // Ustawienia object. If the dialog is not saved, nothing changes.
            UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomatViewModel vm = new UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomatViewModel(Ustawienia.MaksymalneWymiaryPaczki);
            _windowService.ShowWindow(vm, "Definicja maksymalnych wymiarow paczki paczkomat");
            if (vm.CzyZapisany)
            {
                Ustawienia.MaksymalneWymiaryPaczki = vm.Ustawienia;
            }
        }
        /// <summary>
        /// Writes the settings and returns true unconditionally, so this step never blocks the
        /// save.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
