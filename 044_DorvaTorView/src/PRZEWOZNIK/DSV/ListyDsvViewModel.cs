/*
 * Lists, prints, deletes and closes DSV waybills for one selected DSV account, and creates manual
 * waybills for it. The constructor points most storage interfaces at the single Historia object,
 * loads print settings from a file and the accounts from the current profile, then picks the
 * default account. Fetching reads lists for the date range and manifest filter from IHistoriaDsv;
 * printing downloads each label through DsvApiService; the handover document marks checked lists
 * as closed in the store and raises a notification. Setters of the selected account, the shown
 * lists and the selected list raise change events for the command properties that depend on them.
 */
using DorvaTor.External.Dsv;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.POWIADOMIENIA;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.DSV.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.DSV
{
    /// <summary>
    /// Command properties build a new RelayCommand on every get, so their enabled state is
    /// refreshed by raising PropertyChanged for the property name rather than through the command
    /// itself.
    /// </summary>
    public class ListyDsvViewModel : ModulKurieraViewModelBase
    {
        private IHistoriaDsv _historiaDsv;
        private IHistoriaManifest _generowanieManifestu;
        private IUsuwanieListu _usunList;
        private IHistoriaDodajList _historiaDodajList;
        private IHistoriaSlownikKrajow _slownikKrajow;
        private IPobieraListyHistoryczneDoPowiadomien _historiaListow;
        private IHistoriaPowiadomien _historiaPowiadomien;
        private IHistoriaSlownikPaczek _slownikPaczek;
        private IZmianaStatusuNaZamkniety _zmianaStatusu;
        private IZapisywanieDanychListu _zapisywarkaDanychListu;
        private IBazaUstawien _bazaustawien;
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private KontaDsv _ustawienia;
        private UstawieniaWydrukuDsv _ustWydruku;

        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private IPowiadomieniaService _powiadomienia;

        public ListyDsvViewModel(Historia historia, FiltryAplikacji filtry, IWindowService windowService,
                                 IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
                                 IHistoriaDsv historiaDsv, IHistoriaSlownikKrajow slownikKrajow,
                                 IBazaUstawienPlikowych bazaUstawienPlikowych, IPowiadomieniaService powiadomienia)
        {
            // One Historia instance serves deletion, adding, manifest numbering, list history, the
            // package dictionary, status changes and settings; only the country dictionary arrives
            // separately.
            _usunList = historia;
            _historiaDodajList = historia;
            _generowanieManifestu = historia;
            _slownikKrajow = slownikKrajow;
            _historiaListow = historia;
            _historiaPowiadomien = new HistoriaPowiadomien(historia);
            _slownikPaczek = historia;
            _zmianaStatusu = historia;
            _windowService = windowService;
            _messageService = messageService;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _powiadomienia = powiadomienia;
            _historiaDsv = historiaDsv;
            // Read once here; nothing in this class updates the flag afterwards.
            CzyJestPolaczenieZHistoria = historia.CzyPolaczeniePrawidlowe;

            Filtry = filtry;
            // The same historia object is passed for both factory arguments.
            _zapisywarkaDanychListu = ZapisywanieDanychListuFactory.GetDlaPP(historia, historia);

            // Held for label and handover printing; replaced only when the print settings window
            // reports a save.
            _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDsv>(UstawieniaWydrukuDsv.NAZWA_PLIKU);
            _bazaustawien = historia;
            // The default account is the first one flagged CzyDomyslne; when none is flagged,
            // WybraneKonto stays null and the list reset below is skipped.
            _ustawienia = _bazaustawien.PobierzUstawienieAktualnegoProfilu<KontaDsv>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.DsvKonta);
            DostepneKonta = new ObservableCollection<KontoDsv>(_ustawienia.Konta);
            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            if (CanWybranoKontoExecute())
            {
                // Called directly rather than through the command, so the shown list is replaced
                // with an empty collection at start.
                WybranoKontoExecute();
            }

            // The two filter strings are compared by PobierzListyExecute to turn the selection
            // into the store's two flags.
            FiltrPobierania = new ObservableCollection<string>(new[] { Wszystkie, BezManifestu });

            // Date filters are set up first so that the stored date choice in Filtry can then be
            // applied to them.
            PrzypiszWszystkieFiltryDat();
            ZmienUstawienieDatyExecute(Filtry.DsvWybranyFiltrDaty);

        }

        private bool _czyJestPolaczenieZHistoria; public bool CzyJestPolaczenieZHistoria { get { return _czyJestPolaczenieZHistoria; } set { if (_czyJestPolaczenieZHistoria == value) { return; } _czyJestPolaczenieZHistoria = value; OnPropertyChanged(nameof(CzyJestPolaczenieZHistoria)); } }
        private ObservableCollection<KontoDsv> _dostepneKonta; public ObservableCollection<KontoDsv> DostepneKonta { get { return _dostepneKonta; } set { if (Equals(_dostepneKonta, value)) { return; } _dostepneKonta = value; OnPropertyChanged(nameof(DostepneKonta)); } }
        /// <summary>
        /// Raising events for the command properties makes bound controls fetch fresh commands
        /// whose CanExecute sees the new account; changing the account does not reload the lists.
        /// </summary>
        private KontoDsv _wybraneKonto; public KontoDsv WybraneKonto { get { return _wybraneKonto; } set { if (Equals(_wybraneKonto, value)) { return; } _wybraneKonto = value; OnPropertyChanged(nameof(WybranoKonto)); OnPropertyChanged(nameof(PobierzListy)); OnPropertyChanged(nameof(WydrukWybranego)); OnPropertyChanged(nameof(WydrukujListy)); OnPropertyChanged(nameof(GenerujDokumentPrzekazaniaPaczek)); OnPropertyChanged(nameof(DodajReczny)); OnPropertyChanged(nameof(WybraneKonto)); } }
        /// <summary>
        /// Assigning a new collection refreshes printing, deletion and manifest commands; adding or
        /// removing items in the existing collection does not.
        /// </summary>
        private ObservableCollection<WyswietlanyListDsv> _wyswietloneListy = new ObservableCollection<WyswietlanyListDsv>(); public ObservableCollection<WyswietlanyListDsv> WyswietloneListy { get { return _wyswietloneListy; } set { if (Equals(_wyswietloneListy, value)) { return; } _wyswietloneListy = value; OnPropertyChanged(nameof(WydrukujListy)); OnPropertyChanged(nameof(UsunWybrany)); OnPropertyChanged(nameof(GenerujDokumentPrzekazaniaPaczek)); OnPropertyChanged(nameof(WyswietloneListy)); } }
        /// <summary>
        /// Only the single-label print and delete commands depend on the selected row.
        /// </summary>
        private WyswietlanyListDsv _wybranyList; public WyswietlanyListDsv WybranyList { get { return _wybranyList; } set { if (Equals(_wybranyList, value)) { return; } _wybranyList = value; OnPropertyChanged(nameof(WydrukWybranego)); OnPropertyChanged(nameof(UsunWybrany)); OnPropertyChanged(nameof(WybranyList)); } }

        public ICommand WybranoKonto => new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);
        public bool CanWybranoKontoExecute()
        {
            return WybraneKonto != null;
        }

        public void WybranoKontoExecute()
        {
            WyswietloneListy = new ObservableCollection<WyswietlanyListDsv>();
        }

        public ICommand OtworzUstawieniaWydruku => new RelayCommand(OtworzUstawieniaWydrukuExecute, () => true);
        public void OtworzUstawieniaWydrukuExecute()
        {
            // The permission check runs before the settings window is built.
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.DsvUstawieniaWydruku);
            var ustaawienVm = new UstawieniaWydrukuDsvViewModel(_bazaUstawienPlikowych);
            _windowService.ShowWindow(ustaawienVm, "DSV - wydruki");
            if (ustaawienVm.CzyZapisany)
            {
                // Unsaved edits leave the in-memory settings as they were.
                _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDsv>(UstawieniaWydrukuDsv.NAZWA_PLIKU);
            }
        }

        public ICommand OtowrzUstawieniaDostepu => new RelayCommand(OtowrzUstawieniaDostepuExecute, () => true);
        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.DsvUstawieniaKont);
            var viewModel = new KontaDsvViewModel(_bazaustawien, _messageService);
            _windowService.ShowWindow(viewModel, "Konta DSV");
            // Accounts are reloaded after the window returns, whether or not anything changed;
            // WybraneKonto is not reassigned, so it keeps the instance chosen before.
            _ustawienia = _bazaustawien.PobierzUstawienieAktualnegoProfilu<KontaDsv>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.DsvKonta);
            DostepneKonta = new ObservableCollection<KontoDsv>(_ustawienia.Konta);
        }

        public ICommand PobierzListy => new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);
        private bool CanPobierzListyExecute()
        {
            return true;
        }

        private void PobierzListyExecute()
        {
            // Cleared first, so the grid is empty even when the method stops for a missing
            // account.
            WyswietloneListy = new ObservableCollection<WyswietlanyListDsv>();
            if (WybraneKonto == null)
            {
                _messageService.Show("Najpierw wybierz konto dla którego mają być wyświetlone listy przewozowe", "Pobieranie listów", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            // The filter string becomes two flags: BezManifestu gives (true, false), Wszystkie
            // gives (false, true), and any other value gives both false.
            List<WyswietlanyListDsv> listy = _historiaDsv.GetListyDsv(Filtry.DsvWybranyFiltrPobierania == BezManifestu, Filtry.DsvWybranyFiltrPobierania == Wszystkie, DataOd, DataDo, WybraneKonto.Id);
            WyswietloneListy = listy.ToObservableCollection();
        }


        public ICommand WydrukWybranego => new RelayCommand(WydrukWybranegoExecute, () => WybranyList != null);
        private void WydrukWybranegoExecute()
        {
            WydrukujPojedynczy(WybranyList);
        }


        public ICommand WydrukujListy => new RelayCommand(WydrukujListyExecute, () => true);
        private void WydrukujListyExecute()
        {
            // Only checked rows are printed, each through its own label request in
            // WydrukujPojedynczy.
            var listy = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (!listy.Any())
            {
                _messageService.Show("Nie zaznaczono żadnych pozycji do wydruku", "Drukowanie LP", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            foreach (WyswietlanyListDsv list in listy)
            {
                WydrukujPojedynczy(list);
            }
        }


        public ICommand UsunWybrany => new RelayCommand(UsunWybranyExecute, () => WybranyList != null);
        public void UsunWybranyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.DsvUsuwanieListu);
            // The store deletion is recorded with the logged-in user's id before the row leaves
            // the grid; WybranyList itself is not cleared.
            if (MessageBoxResult.Yes == _messageService.Show("Czy na pewno chcesz usunąć list " + WybranyList.NumerListu + "?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                _usunList.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego());
                WyswietloneListy.Remove(WybranyList);
            }
        }

        /// <summary>
        /// CanExecute checks only the account; an empty set of checked rows is reported inside the
        /// method.
        /// </summary>
        public ICommand GenerujDokumentPrzekazaniaPaczek => new RelayCommand(GenerujDokumentPrzekazaniaPaczekExecute, () => WybraneKonto != null);

        private void GenerujDokumentPrzekazaniaPaczekExecute()
        {
            List<WyswietlanyListDsv> listy = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (!listy.Any())
            {
                _messageService.Show("Zaznacz listy do załaczenia na manifeście.", "Przygotowanie manifestu", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            var doManifestu = listy.ToList<IPozycjaZestawienia>();
            // A new manifest number is taken from the store before the document is generated.
            int numerManifestu = _generowanieManifestu.GenerujKolejnyNumerZestawienia();
            string numerZamkniecia = string.Empty;
            DateTime data = DateTime.Now;
            // Generuj returns the handover document and, through the out parameter, the closing
            // number; files go to the application's Wydruki folder.
            string dpp = ZestawienieService.Generuj(doManifestu, numerManifestu, out numerZamkniecia, WybraneKonto.Login, string.Empty, "DorvaTor2", Serializacja.GetKatalogAplikacji(ModelSTD.COMMON.ENUMS.MiejsceZapisu.Wydruki));
            // Every checked list gets the same closing number and the same timestamp, both on the
            // shown row and in the store with status PP_PMA.
            foreach (var li in listy)
            {
                li.SetZamkniecie(numerZamkniecia, data);
                _zmianaStatusu.SetStatusZamkniecia(li.ID, ModelSTD.COMON.ENUMS.StatusAplikacji.PP_PMA.ToString(), data, li.NumerZamkniecia);
            }
            var listyIdoPowiadomien = listy.Select(x => x.ID).ToList();
            // The notification carries the ids of all lists closed by this manifest.
            _powiadomienia.DodajNowePrzygotowanieManifestu(listyIdoPowiadomien, AdminPrefs.Instance.GetIdZalogowanego());
            // Printer, copy count and whether to send to a printer come from the print settings
            // held in memory.
            Drukowanie.WydrukujDpp(dpp, _ustWydruku.WysylajDppDoDrukarki, _ustWydruku.NazwaDrukarkiDpp, _ustWydruku.LiczbaKopiiDpp, AdminPrefs.Instance.ProgramDoWydruku);
        }

        public ICommand DodajReczny => new RelayCommand(DodajRecznyExecute, () => WybraneKonto != null);
        public void DodajRecznyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.DsvDodanieListuRecznego);
            // Guards direct calls, since the command's CanExecute already requires an account.
            if (WybraneKonto == null)
            {
                _messageService.Show("Wybierz najpierw konto dla którego ma być utworzony list przewozowy", "LIst ręczny", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // A manual source gets fixed defaults: pickup today 08:00–15:00, delivery two days
            // ahead with its flag off, EXW payment and the Road product.
            DaneZrodla dane = DaneZrodla.Reczne();
            ListDsv list = new ListDsv();
            list.ZapiszDaneZrodla(dane, DateTime.Now, WybraneKonto);
            list.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Dsv;
            list.CzyDataOdbioru = true;
            list.DataOdbioru = DateTime.Today;
            list.GodzinaOdbioruOd = "08:00";
            list.GodzinaOdbioruDo = "15:00";
            list.CzyDataDoreczenia = false;
            list.DataDoreczenia = DateTime.Today.AddDays(2);
            list.GodzinaDoreczeniaOd = "00:00";
            list.GodzinaDoreczeniaDo = "00:00";
            list.Platnosc = new PlatnoscDsv() { Kod = TypPlatnosciDsvEnum.EXW, Lokacja = "BIELSKO BIAŁA" };
            list.Produkt = new ProduktDsv() { Nazwa = ProduktDsvEnum.Road };
            list.Ustawienia = UstawieniaDsv.GetDomyslne();
            // Template and participating parties are taken from the selected account.
            list.Szablon = WybraneKonto.Szablon;
            list.PodmiotyUczestniczace = WybraneKonto.Podmioty;
            // The export service gets the stores and services it needs for saving; the print
            // settings are read again from the file here rather than taken from _ustWydruku.
            DsvExportService exportservice = new DsvExportService(_historiaDodajList, _slownikPaczek, _slownikKrajow, _windowService, _messageService, _bazaUstawienPlikowych, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu);
            UstawieniaWydrukuDsv wydruk = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDsv>(UstawieniaWydrukuDsv.NAZWA_PLIKU);
            exportservice.ZapiszList(list, true, WybraneKonto, list.MetodaEksportu, wydruk);
        }

        /// <summary>
        /// The label is requested with the currently selected account's credentials, not with
        /// anything stored on the list row.
        /// </summary>
        private void WydrukujPojedynczy(WyswietlanyListDsv list)
        {
            DsvApiService serwis = new DsvApiService(WybraneKonto);
            StanOdpowiedziPobraniaPliku odp = serwis.PobierzEtykiete(list.NumerListu, _ustWydruku.CzyDrukarkaTermiczna, _ustWydruku.FormatEtykiety);
            // Only the Pobrano status leads to printing; any other status is shown as an error
            // that carries the whole response.
            if (odp.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano)
            {
                Drukowanie.WydrukujEtykietePdf(odp.Plik.Zawartosc, list.NumerListu, _ustWydruku.WysylajEtykieteDoDrukarki, _ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
            }
            else
            {
                WyswietlenieBleduService.Wyswietl(new ModelSTD.WYJATKI.KomunikatZOpisemException("Wystąpił błąd przy pobraniu etykiety", odp));
            }
        }
    }
}
