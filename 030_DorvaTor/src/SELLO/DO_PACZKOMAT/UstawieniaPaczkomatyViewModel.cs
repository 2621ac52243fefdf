using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEWMODEL;

namespace DorvaTor.SELLO.DO_PACZKOMAT
{
    /// <summary>
    /// Settings of the Sello to InPost lockers export (UstawieniaPaczkomat): read when the screen is
    /// built, edited here and in the weight-range and maximum-dimension windows, and written back
    /// only on save.
    /// </summary>
    public class UstawieniaPaczkomatyViewModel : UstawieniaViewModelBase
    {
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private UstawieniaPaczkomat _ustawienia;

        public UstawieniaPaczkomatyViewModel(IWindowService windowService, IMessageBoxService messageService)
        {
            _windowService = windowService;
            _messageService = messageService;
            Ustawienia = UstawieniaPaczkomat.Odczytaj();
            TypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiPaczkomat>();
            DostepneSposobyNadaniaPrzesylki = EnumExtension.GetObservableCollection<SposobNadaniaPrzesylki>();
        }

        public UstawieniaPaczkomat Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<TypPaczkiPaczkomat> TypyPaczek { get; }

        public ObservableCollection<SposobNadaniaPrzesylki> DostepneSposobyNadaniaPrzesylki { get; }

        /// <summary>
        /// Edits the weight ranges that give the locker size; the ranges are replaced only when
        /// the window is saved.
        /// </summary>
        public ICommand UstawieniaZakresuWag => new RelayCommand(() =>
        {
            var vm = new ZakresyWagDlaGabarytowViewModel(Ustawienia.TypPaczkiZWagiZakresy, _messageService);
            _windowService.ShowWindow(vm, "Zakresy wag");
            if (vm.CzyZapisany)
            {
                Ustawienia.TypPaczkiZWagiZakresy = vm.WyswietloneZakresy.ToList();
            }
        }, () => true);

        /// <summary>
        /// Edits the maximum parcel dimensions per locker size; replaced only when the window is saved.
        /// </summary>
        public ICommand PokazOknoUstawienMaksymalnychWymiarowPaczki => new RelayCommand(() =>
        {
            var vm = new UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomatViewModel(Ustawienia.MaksymalnyWymiarowPaczkiPaczkomat);
            _windowService.ShowWindow(vm, "Definicja maksymalnych wymiarów paczki (paczkomat)");
            if (vm.CzyZapisany)
            {
                Ustawienia.MaksymalnyWymiarowPaczkiPaczkomat = vm.Ustawienia;
            }
        }, () => true);

        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
