/*
 * View model for choosing document attributes of text type in Subiekt nexo. Unlike the weight and
 * dimension view models, it keeps the settings object it receives rather than a copy, so the
 * UstawAtrybuty command changes the caller's object directly. The base class supplies the window
 * and message services and the custom field definitions used for the configuration.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.SUBIEKT_NEXO.VIEW;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    public class WyborAtrybutuSubiektNexoViewModel : UstawieniaSubiektNexoViewModelBase
    {
        public WyborAtrybutuSubiektNexoViewModel(IWindowService windowService, IMessageBoxService messageService, WyborAtrybutuUstawienia ustawienia, ISubiektNexoDefinicjePolWlasnych polaWlasne) : base(windowService, messageService, polaWlasne)
        {
            Ustawienia = ustawienia;
        }

        private WyborAtrybutuUstawienia _Ustawienia;
        public WyborAtrybutuUstawienia Ustawienia
        {
            get { return _Ustawienia; }
            set
            {
                if (object.Equals(_Ustawienia, value)) return;
                _Ustawienia = value;
                // UstawAtrybuty is notified too, because its getter builds a new command each time
                // it is read. Bindings then pick up a command tied to the new settings.
                RaisePropertyChanged(nameof(UstawAtrybuty));
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        public ICommand UstawAtrybuty
        {
            get
            {
                // Runs the base-class attribute configuration, limited to the Tekst kind, and
                // replaces Atrybuty with its result. The command can always run.
                return new View.COMMON.RelayCommand(() =>
                {
                    Ustawienia.Atrybuty = KonfiguracjaAtrybutowDokumentut(Ustawienia.Atrybuty, RodzajAtrybutu.Tekst);
                }, () => { return true; }
                );
            }
        }

        /// <summary>
        /// Always returns true, so nothing here blocks saving.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
