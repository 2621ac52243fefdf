/*
 * Manages the list of shipment-validation mappings stored for the current settings profile; the
 * view class only loads its XAML. The view model reads UstawieniaWalidacji from IBazaUstawien and
 * wraps each MapowanieWalidacji with its resolved account. It opens a WalidacjaPrzesylkiViewModel
 * dialog to add or edit one entry, and every dialog shares one KontaPrzewoznikaService.
 * PrzedZapisem writes the whole list back as an XML string under WalidacjePrzesylek.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Mvvm;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.MODULY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.WALIDACJE;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.WALIDACJE
{
    /// <summary>
    /// Logika interakcji dla klasy WalidacjePrzesylkiView.xaml
    /// </summary>
    public partial class WalidacjePrzesylkiView : UserControl
    {
        public WalidacjePrzesylkiView()
        {
            InitializeComponent();
        }
    }

    public class WalidacjePrzesylkiViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaUstawien _bazaUstawien;
        private readonly IMessageBoxService _messageService;
        private readonly IWindowService _windowService;
        private readonly KontaPrzewoznikaService _kontaService;

        #region KONSTRUKTOR
        public WalidacjePrzesylkiViewModel(IBazaUstawien bazaUstawien, IMessageBoxService messageService, IWindowService windowService)
        {
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            // Built from the same settings store and handed to each dialog, so the list and the
            // dialogs use one service instance for accounts.
            _kontaService = new KontaPrzewoznikaService(bazaUstawien, MetodyEksportu.Instance);

            UstawieniaWalidacji ustawieniaWalidacji = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaWalidacji>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.WalidacjePrzesylek);
            WyswietloneMapowania = Wyswietl(ustawieniaWalidacji.Walidacje);
        }
        #endregion

        #region METODY

        /// <summary>
        /// Zwraca mapowania walidacji z wyłuskaniem kont dostępowych
        /// </summary>
        /// <param name="mapowania">Lista MapowanieWalidacji</param>
        /// <returns>Lista WyswietlaneMapowanieWalidacjiPrzesylki</returns>
        private ObservableCollection<WyswietlaneMapowanieWalidacjiPrzesylki> Wyswietl(System.Collections.Generic.List<MapowanieWalidacji> mapowania)
        {
            ObservableCollection<WyswietlaneMapowanieWalidacjiPrzesylki> wyswietloneMapowania = new ObservableCollection<WyswietlaneMapowanieWalidacjiPrzesylki>();

            foreach (MapowanieWalidacji mapowanie in mapowania)
            {
                WyswietlaneMapowanieWalidacjiPrzesylki wyswietloneMapowanie = new WyswietlaneMapowanieWalidacjiPrzesylki(mapowanie);

                // A null, empty or whitespace GuidKonta leaves Konto null for that entry in the
                // list.
                if (!string.IsNullOrWhiteSpace(mapowanie.GuidKonta))
                {
                    // The account is looked up by both its guid and the mapping's export method.
                    wyswietloneMapowanie.Konto = _kontaService.PobierzKonto(mapowanie.GuidKonta, mapowanie.Metoda);
                }

                wyswietloneMapowania.Add(wyswietloneMapowanie);
            }

            return wyswietloneMapowania;
        }
        #endregion

        #region POLA
        private ObservableCollection<WyswietlaneMapowanieWalidacjiPrzesylki> _wyswietloneMapowania;
        private WyswietlaneMapowanieWalidacjiPrzesylki _wybraneMapowanie;
        #endregion

        #region WLASCIWOSCI

        public ObservableCollection<WyswietlaneMapowanieWalidacjiPrzesylki> WyswietloneMapowania
        {
            get => _wyswietloneMapowania;
            // Re-raising the command properties makes bindings read fresh RelayCommand instances,
            // since each getter creates a new one.
            set { _wyswietloneMapowania = value; OnPropertyChanged(nameof(Dodaj)); OnPropertyChanged(nameof(Edytuj)); OnPropertyChanged(nameof(Usun)); OnPropertyChanged(nameof(WyswietloneMapowania)); }
        }

        public WyswietlaneMapowanieWalidacjiPrzesylki WybraneMapowanie
        {
            get => _wybraneMapowanie;
            // Edytuj and Usun depend on a selection, so a change here makes bindings fetch them
            // again and re-check that condition.
            set { _wybraneMapowanie = value; OnPropertyChanged(nameof(Edytuj)); OnPropertyChanged(nameof(Usun)); OnPropertyChanged(nameof(WybraneMapowanie)); }
        }
        #endregion

        #region KOMENDY

        public ICommand Dodaj => new RelayCommand(DodajExecute, () => true);

        private void DodajExecute()
        {
            // Only methods with at least one validation rule qualify; First throws
            // InvalidOperationException when there is none, and otherwise the new mapping starts
            // with the first such method.
            System.Collections.Generic.List<MetodaEksportu> wszystkieMetody = MetodyEksportu.Instance.Metody.Where(x => new RegulyWalidacjiFactory().Get(x.Interfejs).Any()).ToList();
            var wyswietlonyElement = new WyswietlaneMapowanieWalidacjiPrzesylki(
                new MapowanieWalidacji() { Metoda = wszystkieMetody.First().Metoda });
            var walidacjaViewModel = new WalidacjaPrzesylkiViewModel(_messageService, wyswietlonyElement, _kontaService);
            _windowService.ShowWindow(walidacjaViewModel, "Nowa reguła");

            // The new entry is added only when the dialog reports it was saved.
            if (walidacjaViewModel.CzyZapisany)
            {
                WyswietloneMapowania.Add(walidacjaViewModel.Wyswietlone);
            }
        }

        public ICommand Edytuj => new RelayCommand(EdytujExecute, () => WybraneMapowanie is object);

        private void EdytujExecute()
        {
            // The index is taken before the dialog so the saved entry can be put back at the same
            // position.
            int indexMapowania = WyswietloneMapowania.IndexOf(WybraneMapowanie);
            // The dialog gets the selected object itself, not a copy, so edits made in it,
            // including the account it preselects on opening, land on this entry.
            var walidacjaViewModel = new WalidacjaPrzesylkiViewModel(_messageService, WybraneMapowanie, _kontaService);
            _windowService.ShowWindow(walidacjaViewModel, "Edycja walidacji");

            if (walidacjaViewModel.CzyZapisany)
            {
                WyswietloneMapowania[indexMapowania] = walidacjaViewModel.Wyswietlone;
                // Selection is set again to the entry now at that index, which also re-raises the
                // command notifications.
                WybraneMapowanie = WyswietloneMapowania[indexMapowania];
            }
        }

        public ICommand Usun => new RelayCommand(UsunExecute, () => WybraneMapowanie is object);

        private void UsunExecute()
        {
            // Any answer other than Yes leaves the list unchanged.
            if (_messageService.ShowQuestion("Czy na pewno chcesz usunąć te mapowanie?") != MessageBoxResult.Yes) { return; }

            WyswietloneMapowania.Remove(WybraneMapowanie);
            // Clearing the selection disables Edytuj and Usun.
            WybraneMapowanie = null;
        }
        #endregion

        public override bool PrzedZapisem()
        {
            // Builds the settings from each wrapper's Mapowanie only; the dialog's account choice
            // survives through the GuidKonta it copied into the mapping.
            UstawieniaWalidacji ustawieniaWalidacji = new UstawieniaWalidacji();
            ustawieniaWalidacji.Walidacje = WyswietloneMapowania.Select(x => x.Mapowanie).ToList();
            _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.WalidacjePrzesylek,
                ModelSTD.UTILS.SerializacjaXml.SerializeObjectToString(ustawieniaWalidacji));
            return true;
        }
    }

}
