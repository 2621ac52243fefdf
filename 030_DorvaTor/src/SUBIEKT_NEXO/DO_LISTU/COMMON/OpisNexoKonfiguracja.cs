/*
 * Opens the description-settings editor on a serialized copy of the settings. It returns that
 * edited copy only if the window reports it was saved; otherwise the original instance comes back
 * unchanged.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    public class OpisNexoKonfiguracja
    {
        public static OpisNexoUstawienia Konfiguracja(OpisNexoUstawienia ustawienia, IWindowService windowService, IMessageBoxService messageService,
           ISubiektNexoDefinicjePolWlasnych polaWlasne)
        {
            OpisNexoUstawieniaViewModel vm = new OpisNexoUstawieniaViewModel(SerializacjaXml.KlonujSerializujac(ustawienia), windowService, messageService, polaWlasne);
            windowService.ShowWindow(vm, "Edycja opisu");

            // Checked after ShowWindow returns, so the outcome depends on the view model's saved
            // flag.
            if (vm.CzyZapisany)
            {
                return vm.Ustawienia;
            }

            return ustawienia;
        }
    }
}
