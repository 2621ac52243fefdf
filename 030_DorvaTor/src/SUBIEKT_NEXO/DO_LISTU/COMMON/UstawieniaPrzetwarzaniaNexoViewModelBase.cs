using System.ComponentModel;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.VIEW;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    /// <summary>
    /// Base for the settings screens of a Subiekt nexo document's conversion to a carrier's list.
    /// Each Konfiguruj method opens its dialog on a copy and returns the copy only when it was
    /// saved; on cancel the instance passed in comes back, so callers can assign the result as is.
    /// </summary>
    public abstract class UstawieniaPrzetwarzaniaNexoViewModelBase : UstawieniaSubiektNexoViewModelBase
    {
        protected UstawieniaPrzetwarzaniaNexoViewModelBase(IWindowService windowService, IMessageBoxService messageService,
            ISubiektNexoDefinicjePolWlasnych polaWlasne, Ustawienie ustawienie)
            : base(windowService, messageService, ustawienie, polaWlasne)
        {
        }

        /// <summary>
        /// For screens whose settings are not kept as a profile setting (UstawienieBase stays null).
        /// </summary>
        protected UstawieniaPrzetwarzaniaNexoViewModelBase(IWindowService windowService, IMessageBoxService messageService,
            ISubiektNexoDefinicjePolWlasnych polaWlasne)
            : base(windowService, messageService, polaWlasne)
        {
        }

        protected void ZglosZmiane(PropertyChangedEventArgs eventArgs)
        {
            OnPropertyChanged(eventArgs);
        }

        public OpisNexoUstawienia KonfigurujOpis(OpisNexoUstawienia ustawienia)
        {
            return OpisNexoKonfiguracja.Konfiguracja(ustawienia, WindowService, MessageService, PolaWlasne);
        }

        public LiczbaPaczekNexoUstawienia KonfigurujLiczbePaczek(LiczbaPaczekNexoUstawienia ustawienia)
        {
            var vm = new LiczbaPaczekNexoUstawieniaViewModel(SerializacjaXml.KlonujSerializujac(ustawienia), WindowService, PolaWlasne);
            WindowService.ShowWindow(vm, "Liczba paczek");
            return vm.CzyZapisany ? vm.Ustawienia : ustawienia;
        }

        public UbezpieczenieNexoUstawienia KonfigurujUbezpieczenie(UbezpieczenieNexoUstawienia ustawienia)
        {
            var vm = new UbezpieczenieNexoUstawieniaViewModel(SerializacjaXml.KlonujSerializujac(ustawienia));
            WindowService.ShowWindow(vm, "Ubezpieczenie");
            return vm.CzyZapisany ? vm.Ustawienia : ustawienia;
        }

        public WagaNexoUstawienia KonfigurujWage(WagaNexoUstawienia ustawienia)
        {
            var vm = new WagaNexoUstawieniaViewModel(SerializacjaXml.KlonujSerializujac(ustawienia));
            WindowService.ShowWindow(vm, "Waga");
            return vm.CzyZapisany ? vm.Ustawienia : ustawienia;
        }

        public WymiaryNexoUstawienia KonfigurujWymiary(WymiaryNexoUstawienia ustawienia)
        {
            var vm = new WymiaryNexoUstawieniaViewModel(SerializacjaXml.KlonujSerializujac(ustawienia));
            WindowService.ShowWindow(vm, "Wymiary");
            return vm.CzyZapisany ? vm.Ustawienia : ustawienia;
        }
    }
}
