/*
 * Backs a settings screen for importing warehouse documents from Subiekt nexo. The constructor
 * loads the saved ParametryImportuZSubiektaNexoMagazyn from a settings file and fills bindable
 * lists of document types, warehouses, statuses and date kinds. It then rebinds the saved
 * warehouse and status selections to the objects in those lists. The UI edits Ustawienia in place,
 * and PrzedZapisem writes it back through the same settings store. Each bindable property raises a
 * change notification only when it is given a different value.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.MAGAZYN;
using DorvaTor.Model.SubiektNexo.POLA;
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
    public class ParametryImportuZSubiektaNexoMagazynViewModel : UstawieniaViewModelBase
    {
        IWindowService _windowService;
        ISubiektNexoDefinicjePolWlasnych _subiekt;
        /// <summary>
        /// A single store object serves both the load in the constructor and the write in
        /// PrzedZapisem.
        /// </summary>
        readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

        private ObservableCollection<string> dostepneTypyDokumentow;
        public ObservableCollection<string> DostepneTypyDokumentow
        {
            get => dostepneTypyDokumentow;
            set
            {
                // Static Equals is true for the same reference or for null over null, so assigning
                // the current collection again sends no notification. The other setters follow the
                // same rule.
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

        public ParametryImportuZSubiektaNexoMagazynViewModel(List<string> typyDokumentow, List<StatusDokumentuSubiektNexo> dostapneStatusy, List<MagazynSubiektNexo> dostepneMagazyny
            , IWindowService windowService, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            _windowService = windowService;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            DostepneTypyDokumentow = new ObservableCollection<string>(typyDokumentow);
            // This load must run before the two selection rebinds, which read Ustawienia.
            // DostepneMagazyny must also be set before the first of them.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<ParametryImportuZSubiektaNexoMagazyn>(ParametryImportuZSubiektaNexoMagazyn.NAZWA_PLIKU);

            DostepneMagazyny = dostepneMagazyny.ToObservableCollection();

            // Keeps only saved warehouses whose Id is still among the available ones and swaps in
            // the available instances. For example, saved Ids 1 and 3 against available 1 and 2
            // leave just the available object with Id 1, so the selection holds the same objects
            // the list shows.
            var idMagzynow = Ustawienia.PobierajTylkoZMagazynow.Select(x => x.Id).ToList();
            Ustawienia.PobierajTylkoZMagazynow = DostepneMagazyny.Where(x => idMagzynow.Contains(x.Id)).ToList();

            DostepneStatusy = dostapneStatusy.ToObservableCollection();

            // The same Id-based rebind for statuses drops any saved status that is no longer
            // offered.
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

        private ParametryImportuZSubiektaNexoMagazyn ustawienia;
        public ParametryImportuZSubiektaNexoMagazyn Ustawienia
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

        private ObservableCollection<MagazynSubiektNexo> dostepneMagazyny;
        public ObservableCollection<MagazynSubiektNexo> DostepneMagazyny
        {
            get => dostepneMagazyny; set
            {
                if (Equals(dostepneMagazyny, value))
                    return;

                dostepneMagazyny = value;
                OnPropertyChanged(nameof(DostepneMagazyny));
            }
        }

        /// <summary>
        /// Persists the edited Ustawienia through the store it was loaded from and reports success
        /// with true in every case.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }

    }
}
