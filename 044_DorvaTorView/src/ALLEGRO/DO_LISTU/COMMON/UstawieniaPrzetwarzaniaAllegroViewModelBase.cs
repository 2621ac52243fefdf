/*
 * Abstract base for Allegro processing-settings view models that adds helpers for editing one part
 * of the settings in a dialog. Each Konfiguruj method wraps the passed settings in its own view
 * model, shows it through the window service, and reads CzyZapisany when ShowWindow returns. If
 * the user saved, it returns the edited copy, otherwise the original object. Derived classes must
 * override PrzedZapisem, because the base version throws.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.ALLEGRO.DO_LISTU.COMMON
{
    public abstract class UstawieniaPrzetwarzaniaAllegroViewModelBase : UstawieniaViewModelBase
    {
        private IWindowService _windowService;

        public UstawieniaPrzetwarzaniaAllegroViewModelBase(IWindowService windowService)
        {
            _windowService = windowService;
        }

        /// <summary>
        /// Callers should assign the return value back. It is a different object from the argument
        /// when the user saved.
        /// </summary>
        public OpisUstawienia KonfigurujOpis(OpisUstawienia ustawienia)
        {
            var vm = new OpisUstawieniaViewModel(ustawienia);
            _windowService.ShowWindow(vm, "Edycja opisu");

            // The weight and dimension dialogs edit a serialized clone, so an unsaved dialog
            // leaves the caller's object untouched.
            if (vm.CzyZapisany) return vm.Ustawienia;
            return ustawienia;
        }

        public WagaUstawienia KonfigurujWage(WagaUstawienia ustawienia)
        {
            var vm = new WagaUstawieniaViewModel(ustawienia);
            _windowService.ShowWindow(vm, "Waga");

            if (vm.CzyZapisany) return vm.Ustawienia;
            return ustawienia;
        }

        public WymiaryUstawienia KonfigurujWymiary(WymiaryUstawienia ustawienia)
        {
            var vm = new WymiaryUstawieniaViewModel(ustawienia);
            _windowService.ShowWindow(vm, "Wymiary");

            if (vm.CzyZapisany) return vm.Ustawienia;
            return ustawienia;
        }

        public LiczbaPaczekUstawienia KonfigurujLiczbePaczek(LiczbaPaczekUstawienia ustawienia)
        {
            var vm = new LiczbaPaczekUstawieniaViewModel(ustawienia);
            _windowService.ShowWindow(vm, "Liczba paczek");

            if (vm.CzyZapisany) return vm.Ustawienia;
            return ustawienia;
        }

        public UbezpieczenieUstawienia KonfigurujUbezpieczenie(UbezpieczenieUstawienia ustawienia)
        {
            var vm = new UbezpieczenieUstawieniaViewModel(ustawienia);
            _windowService.ShowWindow(vm, "Ubezpieczenie");

            if (vm.CzyZapisany) return vm.Ustawienia;
            return ustawienia;
        }

        public override bool PrzedZapisem()
        {
            throw new System.NotImplementedException("Obsłuż swoje zapisywanie ustawień");
        }
    }
}
