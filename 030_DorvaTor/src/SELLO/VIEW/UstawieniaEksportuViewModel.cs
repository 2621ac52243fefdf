/*
 * Backs the Sello export settings window. Both constructors load UstawieniaEksportuSello and fill
 * a fixed list of fourteen sort labels and the installed-printer list; they differ only in where
 * the IWindowService comes from. A command opens a separate window for ordering delivery methods.
 * It is enabled only when the summary printout sort is one of the two nick sorts grouped by
 * delivery method. PrzedZapisem writes the settings through Zapisz.
 */
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.SELLO.ENUMS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DorvaTor.SELLO.VIEW
{
    public class UstawieniaEksportuViewModel : UstawieniaViewModelBase
    {
        public UstawieniaEksportuViewModel(IWindowService windowService)
        {
            // The service is used only to open the delivery-method sorting window.
            _windowService = windowService;

            // Odczytaj loads the stored export settings that PrzedZapisem later writes back.
            Ustawienia = UstawieniaEksportuSello.Odczytaj();
            // Fourteen fixed labels, an ascending and descending pair for each of seven sort keys;
            // the parameterless constructor repeats the same list, so both must be changed
            // together.
            RodzajeSortowania = new ObservableCollection<string>()
            {
                "Po symbolu paczki (rosnąco)",
                "Po symbolu paczki (malejąco)",
                "Po numerze listy wysyłkowej (rosnąco)",
                "Po numerze listy wysyłkowej (malejąco)",
                "Po symbolu towaru (rosnąco)",
                "Po symbolu towaru (malejąco)",
                "Po symbolu towaru bez spacji (rosnąco)",
                "Po symbolu towaru bez spacji (malejaco)",
                "Po nicku (rosnąco)",
                "Po nicku (malejąco)",
                "Po numerze końcowym (rosnąco)",
                "Po numerze końcowym (malejąco)",
                "Po nicku (rosnąco) z grupowaniem po sposobie dostawy",
                "Po nicku (malejąco) z grupowaniem po sposobie dostawy"
            };
            // ToObservableCollection wraps the printer names returned by DrukarkiService for
            // binding.
            ZainstalowaneDrukarki = DrukarkiService.GetZainstalowaneZPustym().ToObservableCollection();
        }

        /// <summary>
        /// Opens the delivery-method order window through a new WindowService of its own.
        /// </summary>
        public UstawieniaEksportuViewModel()
        {
            // With no service passed in, one is taken from
            // WindowServiceFactory.DlaFormularzaListu; everything after this matches the other
            // constructor.
            _windowService = DorvaTor.View.COMMON.OKNA.WindowServiceFactory.DlaFormularzaListu();
            Ustawienia = UstawieniaEksportuSello.Odczytaj();
            RodzajeSortowania = new ObservableCollection<string>()
            {
                "Po symbolu paczki (rosnąco)",
                "Po symbolu paczki (malejąco)",
                "Po numerze listy wysyłkowej (rosnąco)",
                "Po numerze listy wysyłkowej (malejąco)",
                "Po symbolu towaru (rosnąco)",
                "Po symbolu towaru (malejąco)",
                "Po symbolu towaru bez spacji (rosnąco)",
                "Po symbolu towaru bez spacji (malejaco)",
                "Po nicku (rosnąco)",
                "Po nicku (malejąco)",
                "Po numerze końcowym (rosnąco)",
                "Po numerze końcowym (malejąco)",
                "Po nicku (rosnąco) z grupowaniem po sposobie dostawy",
                "Po nicku (malejąco) z grupowaniem po sposobie dostawy"
            };
            ZainstalowaneDrukarki = DrukarkiService.GetZainstalowaneZPustym().ToObservableCollection();
        }

        IWindowService _windowService;

        UstawieniaEksportuSello _ustawienia;
        public UstawieniaEksportuSello Ustawienia
        {
            get => _ustawienia; set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                // Replacing the whole settings object refreshes the command so its CanExecute
                // reads SortowanieWydrukuZbiorczego again; changing that sort on the existing
                // object raises nothing here.
                OnPropertyChanged(nameof(UruchomUstawieniaKolejnosciSposobowDostawy));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        ObservableCollection<string> _rodzajeSortowania;
        public ObservableCollection<string> RodzajeSortowania
        {
            get => _rodzajeSortowania; set
            {
                if (Equals(_rodzajeSortowania, value)) return;
                _rodzajeSortowania = value;
                OnPropertyChanged(nameof(RodzajeSortowania));
            }
        }

        ObservableCollection<string> _zainstalowaneDrukarki;
        public ObservableCollection<string> ZainstalowaneDrukarki
        {
            get => _zainstalowaneDrukarki; set
            {
                if (Equals(_zainstalowaneDrukarki, value)) return;
                _zainstalowaneDrukarki = value;
                OnPropertyChanged(nameof(ZainstalowaneDrukarki));
            }
        }

        bool _widocznoscUstawienPrzyciskuSortowaniaSposobowDostawy;
        public bool WidocznoscUstawienPrzyciskuSortowaniaSposobowDostawy
        {
            get => _widocznoscUstawienPrzyciskuSortowaniaSposobowDostawy; set
            {
                if (_widocznoscUstawienPrzyciskuSortowaniaSposobowDostawy == value) return;
                _widocznoscUstawienPrzyciskuSortowaniaSposobowDostawy = value;
                OnPropertyChanged(nameof(WidocznoscUstawienPrzyciskuSortowaniaSposobowDostawy));
            }
        }

        #region Widok

        /// <summary>
        /// A new RelayCommand is created on every read, which is why raising this name in the
        /// Ustawienia setter refreshes it.
        /// </summary>
        public ICommand UruchomUstawieniaKolejnosciSposobowDostawy => new RelayCommand(UruchomUstawieniaKolejnosciSposobowDostawyExecute, CanUruchomUstawieniaKolejnosciSposobowDostawyExecute);

        public bool CanUruchomUstawieniaKolejnosciSposobowDostawyExecute()
        {
            // Only the two nick sorts grouped by delivery method need a delivery-method order; for
            // example, PoNickuRosnaco without grouping would return false.
            if (Ustawienia.SortowanieWydrukuZbiorczego == RodzajSortowaniaPaczkiSello.PoNickuMalejacoZGrupowaniemPoSposobieDostawy ||
                Ustawienia.SortowanieWydrukuZbiorczego == RodzajSortowaniaPaczkiSello.PoNickuRosnacoZGrupowaniemPoSposobieDostawy)
            {
                return true;
            }

            return false;
        }
        public void UruchomUstawieniaKolejnosciSposobowDostawyExecute()
        {
            // The sorting view model is given this.Ustawienia, the object that PrzedZapisem saves.
            var vm = new UstawieniaSortowaniaSposobowDostawyZSelloViewModel(this.Ustawienia);
            _windowService.ShowWindow(vm, "Sello - sortowanie sposobów dostawy do wydruków zbiorczych");

        }

        #endregion

        #region Zapis

        public override bool PrzedZapisem()
        {
            // Zapisz stores the settings, and true is returned without any further check.
            Ustawienia.Zapisz();
            return true;
        }

        #endregion
    }
}
