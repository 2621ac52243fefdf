/*
 * Backs a settings screen for ParametryPodejmowaniaZSubiektaNexoMagazyn, following the same flow
 * as the import view model but without a warehouse list. The constructor loads the saved settings
 * from a file and fills bindable lists of document types, statuses and date kinds. It then rebinds
 * the saved status selection to the objects in the status list. PrzedZapisem writes the edited
 * settings back.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.ENUMS;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class ParametryPodejmowaniaZSubiektaNexoMagazynViewModel : UstawieniaViewModelBase
    {
        IWindowService _windowService;
        ISubiektNexoDefinicjePolWlasnych _subiekt;
        /// <summary>
        /// Used to load the settings in the constructor and to save them in PrzedZapisem.
        /// </summary>
        readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

        private ObservableCollection<string> dostepneTypyDokumentow;
        public ObservableCollection<string> DostepneTypyDokumentow
        {
            get => dostepneTypyDokumentow;
            set
            {
                // Skips the notification when the same collection, or null over null, is assigned
                // again. The other setters follow the same rule.
                if (Equals(dostepneTypyDokumentow, value))
                    return;

                dostepneTypyDokumentow = value;
                OnPropertyChanged(nameof(DostepneTypyDokumentow));
            }
        }

        private ObservableCollection<RodzajDatySubiektNexo> dostepneRodzajeDat;
        public ObservableCollection<RodzajDatySubiektNexo> DostepneRodzajeDat
        {
            get => dostepneRodzajeDat;
            set
            {
                if (Equals(dostepneRodzajeDat, value))
                    return;

                dostepneRodzajeDat = value;
                OnPropertyChanged(nameof(DostepneRodzajeDat));
            }
        }

        public ParametryPodejmowaniaZSubiektaNexoMagazynViewModel(List<string> typyDokumentow, List<StatusDokumentuSubiektNexo> dostapneStatusy
            , IWindowService windowService, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            _windowService = windowService;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            DostepneTypyDokumentow = new ObservableCollection<string>(typyDokumentow);
            // This load must come before the status rebind below, which reads
            // Ustawienia.PobierajTylkoZeStatusamiStatusy.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<ParametryPodejmowaniaZSubiektaNexoMagazyn>(ParametryPodejmowaniaZSubiektaNexoMagazyn.NAZWA_PLIKU);
            DostepneStatusy = dostapneStatusy.ToObservableCollection();

            // Matches saved statuses by Id against DostepneStatusy and replaces them with those
            // instances, dropping any Id that is no longer offered. For example, saved Ids 2 and 5
            // against available 2 and 4 leave only the available status with Id 2.
            var idZaznaczonychStatusow = Ustawienia.PobierajTylkoZeStatusamiStatusy.Select(x => x.Id).ToList();
            Ustawienia.PobierajTylkoZeStatusamiStatusy = DostepneStatusy.Where(x => idZaznaczonychStatusow.Contains(x.Id)).ToList();

            DostepneRodzajeDat = EnumExtension.GetObservableCollection<RodzajDatySubiektNexo>();
        }

        private ObservableCollection<StatusDokumentuSubiektNexo> dostepneStatusy;
        public ObservableCollection<StatusDokumentuSubiektNexo> DostepneStatusy
        {
            get => dostepneStatusy; set
            {
                if (Equals(dostepneStatusy, value))
                    return;

                dostepneStatusy = value;
                OnPropertyChanged(nameof(DostepneStatusy));
            }
        }

        private ParametryPodejmowaniaZSubiektaNexoMagazyn ustawienia;
        public ParametryPodejmowaniaZSubiektaNexoMagazyn Ustawienia
        {
            get => ustawienia;
            set
            {
                if (Equals(ustawienia, value))
                    return;

                ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// Writes the edited Ustawienia through the settings store and returns true, so saving is
        /// never held back here.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }

    }
}
