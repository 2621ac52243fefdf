/*
 * Settings page for searching by a custom field in Subiekt nexo. It loads
 * UstawieniaWyszukiwaniaWPoluSubiektNexo for the current profile, offers the search modes from
 * EnumExtension.GetObservableCollection, and lets the user pick the field to search through a V2
 * field picker. The picked field is written straight into the loaded settings object. Nothing is
 * stored until PrzedZapisem serializes that object back into the profile.
 */
using System.Linq;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.View.COMMON;
using DevExpress.Mvvm.Native;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class UstawieniaWyszukiwaniaWPoluSubiektNexoViewModel : UstawieniaSubiektNexoViewModelBase
    {
        private readonly IBazaUstawien _bazaUstawien;
        private readonly ISubiektNexoDefinicjePolWlasnych _polaWlasne;

        /// <summary>
        /// The base constructor rejects a null polaWlasne before _polaWlasne is assigned here.
        /// </summary>
        public UstawieniaWyszukiwaniaWPoluSubiektNexoViewModel(IBazaUstawien bazaUstawien, IWindowService windowService, IMessageBoxService messageService, ISubiektNexoDefinicjePolWlasnych polaWlasne)
            : base(windowService, messageService, polaWlasne)
        {
            _bazaUstawien = bazaUstawien;
            _polaWlasne = polaWlasne;
            Ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaWyszukiwaniaWPoluSubiektNexo>(RodzajUstawienia.SubiektNexoWyszukiwanieWPolu);
            DostepneSposobyWyszukiwania = EnumExtension.GetObservableCollection<SposobWyszukiwaniaWPoluSubiektNexo>();
        }

        private UstawieniaWyszukiwaniaWPoluSubiektNexo _Ustawienia;
        public UstawieniaWyszukiwaniaWPoluSubiektNexo Ustawienia
        {
            get { return _Ustawienia; }
            // Also raises WybierzPole, whose getter returns a new command on each read, so
            // bindings re-read it along with the settings.
            set
            {
                if (Equals(_Ustawienia, value))
                {
                    return;
                }
                _Ustawienia = value;
                this.RaisePropertyChanged(() => WybierzPole);
                this.RaisePropertyChanged(() => Ustawienia);
            }
        }

        private ObservableCollection<SposobWyszukiwaniaWPoluSubiektNexo> _DostepneSposobyWyszukiwania;
        public ObservableCollection<SposobWyszukiwaniaWPoluSubiektNexo> DostepneSposobyWyszukiwania
        {
            get { return _DostepneSposobyWyszukiwania; }
            set
            {
                if (Equals(_DostepneSposobyWyszukiwania, value))
                {
                    return;
                }
                _DostepneSposobyWyszukiwania = value;
                this.RaisePropertyChanged(() => DostepneSposobyWyszukiwania);
            }
        }

        public ICommand WybierzPole => new RelayCommand(execute: () => WybierzPoleExecute(), canExecute: () => true);

        /// <summary>
        /// Only definitions whose Typ is TypPola2NexoEnum.Tekst are offered. On save the chosen
        /// field is assigned to PoleDoWyszukiwania of the current Ustawienia object, without
        /// raising the Ustawienia change notification.
        /// </summary>
        public void WybierzPoleExecute()
        {
            WyborPolaWlasnego2SubiektNexoViewModel vm = new WyborPolaWlasnego2SubiektNexoViewModel(_polaWlasne.PobierzDefinicjePolWlasnychV2().Where(x => x.Typ == TypPola2NexoEnum.Tekst).ToList());
            WindowService.ShowWindow(vm, "Wybór pola V2");

            if (vm.CzyZapisany)
            {
                Ustawienia.PoleDoWyszukiwania = vm.WybranePole;
            }
        }

        /// <summary>
        /// Unlike the print settings page, this passes on the result of
        /// AktualizujUstawieniaAktualnegoProfilu instead of always returning true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(
                RodzajUstawienia.SubiektNexoWyszukiwanieWPolu, 
                SerializacjaXml.SerializeObjectToString<UstawieniaWyszukiwaniaWPoluSubiektNexo>(Ustawienia));
        }
    }
}
