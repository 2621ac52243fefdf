/*
 * Backs the settings screen for converting Subiekt nexo documents to DHL ParcelShop shipments. It
 * holds the settings object being edited and offers the package types to pick from. It also
 * exposes two commands that open custom-field configuration windows to choose where the ParcelShop
 * number is read from. The commands take their enabled state from the current settings and write
 * the chosen field back into them, using the field definitions and window service passed to the
 * constructor.
 */
namespace DorvaTor.SUBIEKT_NEXO.DO_DHL_PARCELSHOP
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows.Input;
    using DorvaTor.Model.INTERFEJSY;
    using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS;
    using DorvaTor.Model.SubiektNexo.ENUMS;
    using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
    using DorvaTor.ModelSTD.ROZSZEZENIA;
    using DorvaTor.View.COMMON;
    using DorvaTor.View.COMMON.BASE;
    public class SubiektNexoDoDhlParcelShopUstawieniaViewModel : UstawieniaViewModelBase
    {
        private ISubiektNexoDefinicjePolWlasnych _subiekt;
        private IWindowService _windowService;
        private SubiektNexoDoDhlParcelShopUstawienia _ustawienia;
        private ObservableCollection<TypPaczkiDhlParcelShop> _dostepneTypyPaczek;

        public SubiektNexoDoDhlParcelShopUstawieniaViewModel( 
            SubiektNexoDoDhlParcelShopUstawienia ustawienia,
            ISubiektNexoDefinicjePolWlasnych subiekt,
            IWindowService windowService)
        {
            Ustawienia = ustawienia;
            // Filled once here with the values of TypPaczkiDhlParcelShop obtained through
            // EnumExtension.
            DostepneTypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiDhlParcelShop>();
            _subiekt = subiekt;
            _windowService = windowService;
        }

        public SubiektNexoDoDhlParcelShopUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                // The command properties build a new RelayCommand on each read. Raising their
                // change notices makes bindings fetch commands whose enabled state reflects the
                // new settings object.
                OnPropertyChanged(nameof(KonfiguracjaPolaNumerParcelShop));
                OnPropertyChanged(nameof(KonfiguracjaPola2NumerParcelShop));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<TypPaczkiDhlParcelShop> DostepneTypyPaczek
        {
            get => _dostepneTypyPaczek;
            set
            {
                if (Equals(_dostepneTypyPaczek, value))
                    return;

                _dostepneTypyPaczek = value;
                OnPropertyChanged(nameof(DostepneTypyPaczek));
            }
        }

        public ICommand KonfiguracjaPolaNumerParcelShop => new RelayCommand(
            KonfiguracjaPolaNumerParcelShopExecute,
            CanKonfiguracjaPolaNumerParcelShopExecute);

        public bool CanKonfiguracjaPolaNumerParcelShopExecute()
        {
            // Disabled when no settings are loaded or when the ParcelShop number is not taken from
            // a custom field.
            return Ustawienia?.NumerParcelShopZPolaWlasnego ?? false;
        }

        public void KonfiguracjaPolaNumerParcelShopExecute()
        {
            // The current field configuration is handed to the configuration window, and whatever
            // it returns replaces it.
            Ustawienia.NumerParcelShopZPolaWlasnegoPola = KonfiguracjaPolSubiektNexo
                .UruchomKonfiguracje(Ustawienia.NumerParcelShopZPolaWlasnegoPola,
                    _subiekt,
                    _windowService);
        }

        public ICommand KonfiguracjaPola2NumerParcelShop => new RelayCommand(
            KonfiguracjaPola2NumerParcelShopExecute,
            CanKonfiguracjaPola2NumerParcelShopExecute);

        public bool CanKonfiguracjaPola2NumerParcelShopExecute()
        {
            return Ustawienia?.NumerParcelShopZPolaWlasnego2 ?? false;
        }

        public void KonfiguracjaPola2NumerParcelShopExecute()
        {
            // Second custom-field variant, where the window is restricted to the LiczbaCalkowita
            // field type only.
            Ustawienia.NumerParcelShopZPolaWlasnego2Pola = KonfiguracjaPolSubiektNexo2.UruchomKonfiguracje(
                Ustawienia.NumerParcelShopZPolaWlasnego2Pola,
                _subiekt, _windowService, new List<TypPola2NexoEnum> { TypPola2NexoEnum.LiczbaCalkowita });
        }

        /// <summary>
        /// No validation is done here, so this view model never blocks saving.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
