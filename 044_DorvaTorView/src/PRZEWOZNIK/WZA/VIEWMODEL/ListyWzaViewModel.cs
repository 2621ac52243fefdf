/*
 * Runs the window that manages WzA shipments tied to Allegro accounts. It picks an account, loads
 * saved shipments from the history store, and checks their creation and cancellation status with
 * Allegro. It also prints labels and manifests and starts manual shipments. The constructor loads
 * the accounts of the current settings profile, selects the default one and connects it, which
 * builds _uslugaApi through WzaApiFactory; most API actions depend on that connection. Commands
 * are properties that build a new RelayCommand on every read, and property setters raise
 * notifications under the command names so bindings read them again. API results are written to
 * the history store and to the displayed WyswietlanyListWza rows, so the grid matches the saved
 * state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.ALLEGRO.OPERACJE;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.External.Allegro;

namespace DorvaTor.View.PRZEWOZNIK.WZA.VIEWMODEL
{
    /// <summary>
    /// View model for the WzA shipment list. MessageService, WindowService, BazaUstawien,
    /// Powiadomienia, WyszukiwarkaKontrahentow, ZapisywarkaDanychListu and the date-filter helpers
    /// come from ModulKurieraViewModelBase, which gets the injected services in the constructor.
    /// </summary>
    public class ListyWzaViewModel : ModulKurieraViewModelBase
    {
        #region ATRYBUTY
        /// <summary>
        /// General history store: used for the connection check in CanPobierzListyExecute and for
        /// saving manifest closing status.
        /// </summary>
        private readonly Model.HISTORIA.Historia _historia;
        /// <summary>
        /// WzA-specific store: reads shipment lists and saves creation status, parcel details,
        /// cancellation and deletion.
        /// </summary>
        private readonly IHistoriaWza _historiaCore;
        /// <summary>
        /// Not injected: built in the constructor around _historia, and used to resolve the Allegro
        /// account behind each WzA account.
        /// </summary>
        private readonly HistoriaAllegro _historiaAllegro;
        /// <summary>
        /// Account settings of the current profile; replaced whenever OdswiezKonta reloads them.
        /// </summary>
        private KontaWza _ustawienia;
        /// <summary>
        /// Print settings read from a file in the constructor and read again only after the print
        /// settings dialog reports a save.
        /// </summary>
        private UstawieniaWydrukuWza _ustWydruku;
        /// <summary>
        /// Null until WybranoKontoExecute connects an account whose Allegro account exists; the
        /// status, print, manifest and cancellation paths call through it.
        /// </summary>
        private IWzaApi _uslugaApi;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajuPaczek;
        #endregion
        /// <summary>
        /// Each service is null-checked before use, and the constructor ends by connecting the
        /// default account and applying the saved date filter.
        /// </summary>
        public ListyWzaViewModel(
            Model.HISTORIA.Historia historia,
            FiltryAplikacji filtry,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IMessageBoxService messageService,
            IWindowService windowService,
            IZapisywanieDanychListu zapisywarkaDanychListu,
            IPowiadomieniaService powiadomienia,
            IHistoriaSlownikKrajow slownikKrajow,
            IWyborOpakowan wyborOpakowan,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            IHistoriaWza historiaCore,
            MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek) : base(
                messageService,
                windowService,
                historia,
                wyszukiwarkaKontrahentow,
                zapisywarkaDanychListu,
                powiadomienia,
                historia,
                slownikKrajow)
        {
            // These five services were already handed to the base constructor; the checks make a
            // null argument fail here with its own name.
            if (messageService == null) { throw new ArgumentNullException(nameof(messageService)); }
            if (windowService == null) { throw new ArgumentNullException(nameof(windowService)); }
            if (zapisywarkaDanychListu == null) { throw new ArgumentNullException(nameof(zapisywarkaDanychListu)); }
            if (powiadomienia == null) { throw new ArgumentNullException(nameof(powiadomienia)); }
            if (slownikKrajow == null) { throw new ArgumentNullException(nameof(slownikKrajow)); }
            _historia = historia ?? throw new ArgumentNullException(nameof(historia));
            _historiaAllegro = new HistoriaAllegro(historia);
            _wyborOpakowan = wyborOpakowan ?? throw new ArgumentNullException(nameof(wyborOpakowan));
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            _historiaCore = historiaCore ?? throw new ArgumentNullException(nameof(historiaCore));
            _mapowanieRodzajuPaczek = mapowanieRodzajuPaczek ?? throw new ArgumentNullException(nameof(mapowanieRodzajuPaczek));
            Filtry = filtry ?? throw new ArgumentNullException(nameof(filtry));
            // Accounts are loaded before any account is selected, because DostepneKonta is built
            // from _ustawienia.Konta.
            _ustawienia = PobierzKonta();
            DostepneKonta = new ObservableCollection<KontoWza>(_ustawienia.Konta);
            // Picks the first account flagged CzyDomyslne; with no such account WybraneKonto stays
            // null, so _uslugaApi stays null and CzyPolaczonoZKontem false.
            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            // Setting WybraneKonto above only raises notifications, so the connection is made
            // explicitly here.
            if (WybraneKonto != null && CanWybranoKontoExecute())
            {
                WybranoKontoExecute();
            }
            // The three labels offered as download filters; PobierzListyExecute compares
            // Filtry.WzaWybranyFiltrPobierania against BezManifestu and BezNumeruListu.
            FiltrPobierania = new ObservableCollection<string>()
            {
                Wszystkie, BezNumeruListu, BezManifestu
            };
            _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuWza>(UstawieniaWydrukuWza.NAZWA_PLIKU);
            // Default range is the last 30 days: opening the window on the 31st gives DataOd the
            // 1st and DataDo the 31st.
            DataOd = DateTime.Today.AddDays(-30);
            DataDo = DateTime.Today;
            #region FILTRY
            PrzypiszWszystkieFiltryDat();
            // Runs after the 30-day default is set, so the date filter stored in Filtry is applied
            // on top of it.
            ZmienUstawienieDatyExecute(Filtry.WzaWybranyFiltrDaty);
            #endregion
        }
        #region WLASCIWOSCI
        private bool _czySrodowiskoTestowe;
        public bool CzySrodowiskoTestowe
        {
            get => _czySrodowiskoTestowe;
            set
            {
                if (_czySrodowiskoTestowe == value)
                {
                    return;
                }
                _czySrodowiskoTestowe = value;
                OnPropertyChanged(nameof(CzySrodowiskoTestowe));
            }
        }
        private bool _czyPolaczonoZKontem;
        /// <summary>
        /// Raises notifications for the commands that are bound to connection state, so the print
        /// and manual-shipment buttons are re-evaluated whenever a connection is made or lost.
        /// </summary>
        public bool CzyPolaczonoZKontem
        {
            get => _czyPolaczonoZKontem;
            set
            {
                if (_czyPolaczonoZKontem == value)
                {
                    return;
                }
                _czyPolaczonoZKontem = value;
                OnPropertyChanged(nameof(WydrukujListy));
                OnPropertyChanged(nameof(WydrukujEtykieteDoZaznaczonegoListu));
                OnPropertyChanged(nameof(PrzygotujListReczny));
                OnPropertyChanged(nameof(PrzygotujListRecznyDoUslugi));
                OnPropertyChanged(nameof(CzyPolaczonoZKontem));
            }
        }
        private ObservableCollection<KontoWza> _dostepneKonta;
        /// <summary>
        /// Replacing the list also refreshes the account-settings command binding.
        /// </summary>
        public ObservableCollection<KontoWza> DostepneKonta
        {
            get => _dostepneKonta;
            set
            {
                if (Equals(_dostepneKonta, value))
                {
                    return;
                }
                _dostepneKonta = value;
                OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
                OnPropertyChanged(nameof(DostepneKonta));
            }
        }
        private KontoWza _wybraneKonto;
        /// <summary>
        /// Setting this only stores the account and refreshes command bindings; the API connection
        /// changes only when WybranoKontoExecute runs.
        /// </summary>
        public KontoWza WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                if (Equals(_wybraneKonto, value))
                {
                    return;
                }
                _wybraneKonto = value;
                OnPropertyChanged(nameof(WybranoKonto));
                OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
                OnPropertyChanged(nameof(PobierzListy));
                OnPropertyChanged(nameof(PrzygotujListReczny));
                OnPropertyChanged(nameof(PrzygotujListRecznyDoUslugi));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }
        private ObservableCollection<WyswietlanyListWza> _wyswietloneListy = new ObservableCollection<WyswietlanyListWza>();
        /// <summary>
        /// Replaced wholesale, never cleared in place, by WybranoKontoExecute and
        /// PobierzListyExecute; each replacement re-notifies the commands that act on ticked rows.
        /// </summary>
        public ObservableCollection<WyswietlanyListWza> WyswietloneListy
        {
            get => _wyswietloneListy;
            private set
            {
                if (Equals(_wyswietloneListy, value))
                {
                    return;
                }
                _wyswietloneListy = value;
                OnPropertyChanged(nameof(SprawdzStatusZbiorczo));
                OnPropertyChanged(nameof(WydrukujListy));
                OnPropertyChanged(nameof(PrzygotujManifest));
                OnPropertyChanged(nameof(SprawdzStatusAnulowania));
                OnPropertyChanged(nameof(UsunListBezAnulowania));
                OnPropertyChanged(nameof(WyswietloneListy));
            }
        }

        private WyswietlanyListWza _wybranyList;
        /// <summary>
        /// The row under the cursor; single-row commands (status, label, cancel, delete)
        /// re-evaluate their availability when it changes.
        /// </summary>
        public WyswietlanyListWza WybranyList
        {
            get => _wybranyList;
            set
            {
                if (Equals(_wybranyList, value))
                {
                    return;
                }
                _wybranyList = value;
                OnPropertyChanged(nameof(SprawdzStatusUtworzeniaListu));
                OnPropertyChanged(nameof(WydrukujEtykieteDoZaznaczonegoListu));
                OnPropertyChanged(nameof(ZglosAnulowanieListu));
                OnPropertyChanged(nameof(SprawdzStatusAnulowania));
                OnPropertyChanged(nameof(UsunListBezAnulowania));
                OnPropertyChanged(nameof(WybranyList));
            }
        }
        #endregion
        #region SPRAWDZENIE_PRAWIDLOWOSCI_WYBORU
        public ICommand WybranoKonto
        {
            get { return new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute); }
        }
        public bool CanWybranoKontoExecute()
        {
            return WybraneKonto != null;
        }
        /// <summary>
        /// Connects the selected account: it clears the grid, resolves the linked Allegro account
        /// and builds the API client, or leaves the view disconnected.
        /// </summary>
        public void WybranoKontoExecute()
        {
            // Clears rows first, so shipments of the previous account never stay on screen after a
            // switch.
            WyswietloneListy = new ObservableCollection<WyswietlanyListWza>();
            if (WybraneKonto == null)
            {
                _uslugaApi = null;
                CzyPolaczonoZKontem = false;
                return;
            }
            // Looks up the Allegro account by the id stored on the WzA account; null means the
            // reference points to an account that no longer exists.
            KontoAllegro konto = _historiaAllegro.PobierzKonto(WybraneKonto.IdKontaAllegro);
            if (konto == null)
            {
                MessageService.ShowInformation($"Wybrane konto '{WybraneKonto.Nazwa}' zostało przypisane do konta Allegro ({WybraneKonto.IdKontaAllegro}) które nie istnieje", "Konto");
                _uslugaApi = null;
                CzyPolaczonoZKontem = false;
                return;
            }
            // The account's CzyNoweAPI flag is passed through to the factory together with the
            // Allegro account and its store.
            _uslugaApi = WzaApiFactory.Get(konto, _historiaAllegro, WybraneKonto.CzyNoweAPI);
            CzyPolaczonoZKontem = true;
        }
        #endregion
        #region USTAWIENIA
        public ICommand OtworzUstawieniaWydruku
        {
            get { return new RelayCommand(OtworzUstawieniaWydrukuExecute, CanOtworzUstawieniaWydrukuExecute); }
        }
        public bool CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }
        /// <summary>
        /// Permission is checked before the dialog opens.
        /// </summary>
        public void OtworzUstawieniaWydrukuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WzaUstawieniaWydruku);
            UstawieniaWydrukuWzaViewModel okno = new UstawieniaWydrukuWzaViewModel(_bazaUstawienPlikowych);
            WindowService.ShowWindow(okno, "WzA - wydruki");
            // If the dialog closes without saving, _ustWydruku keeps its previous values.
            if (okno.CzyZapisany)
            {
                _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuWza>(UstawieniaWydrukuWza.NAZWA_PLIKU);
            }
        }
        public ICommand OtowrzUstawieniaDostepu
        {
            get
            {
                return new RelayCommand(OtowrzUstawieniaDostepuExecute, () => true);
            }
        }
        /// <summary>
        /// Accounts are reloaded after the dialog closes whatever the user did there, so edits made
        /// in it show in DostepneKonta.
        /// </summary>
        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WzaUstawieniaKonta);
            KontaWzaViewModel okno = new KontaWzaViewModel(BazaUstawien, MessageService, _historiaAllegro);
            WindowService.ShowWindow(okno, "WzA - konta");
            OdswiezKonta();
        }
        #endregion
        #region POBIERANIE
        public ICommand PobierzListy
        {
            get
            {
                return new RelayCommand(
                    PobierzListyExecute,
                    CanPobierzListyExecute);
            }
        }
        /// <summary>
        /// Listing reads only from the local database, so it needs a valid database connection and
        /// a selected account but not an API connection.
        /// </summary>
        private bool CanPobierzListyExecute()
        {
            return (_historia?.CzyPolaczeniePrawidlowe ?? false)
                && WybraneKonto != null;
        }
        private void PobierzListyExecute()
        {
            WyswietloneListy = new ObservableCollection<WyswietlanyListWza>();
            // Filter mapping: BezManifestu sends (true, false), BezNumeruListu sends (false,
            // true), Wszystkie sends (false, false), always limited to DataOd–DataDo and the
            // selected account id.
            var listy = _historiaCore.GetListyWza(Filtry.WzaWybranyFiltrPobierania == BezManifestu, Filtry.WzaWybranyFiltrPobierania== BezNumeruListu, DataOd, DataDo, WybraneKonto.Id);
            // With no results the empty collection created just above stays bound.
            if (listy.Any())
            {
                WyswietloneListy = listy.ToObservableCollection();
            }
        }
        #endregion
        #region STATUS_ALLEGRO_UTWORZENIA
        public ICommand SprawdzStatusUtworzeniaListu
        {
            get
            {
                return new RelayCommand(
                    SprawdzStatusUtworzeniaListuExecute,
                    CanSprawdzStatusUtworzeniaListuExecute);
            }
        }
        /// <summary>
        /// Only shipments without a tracking number can be queried, since the query is meant to
        /// find out whether Allegro has created them yet.
        /// </summary>
        public bool CanSprawdzStatusUtworzeniaListuExecute()
        {
            return WybranyList != null && string.IsNullOrEmpty(WybranyList.NumerListu);
        }
        /// <summary>
        /// Shows the result through the error display even on success, with the response state
        /// attached; any errors are appended one per line under the status.
        /// </summary>
        public void SprawdzStatusUtworzeniaListuExecute()
        {
            try
            {
                StanPrzygotowaniaListuWza stan = AktualizujStatusListu(WybranyList);
                string komunikat = $"Status listu w systemie Allegro: { stan.Status}";
                if (stan.Bledy?.Any() ?? false)
                {
                    komunikat += Environment.NewLine + Laczenie.ZlaczStringi(stan.Bledy, Environment.NewLine);
                }
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException(komunikat, stan));
            }
            catch (Exception czk)
            {
                Loger.Instance.ZalogujBlad(czk);
                WyswietlenieBleduService.Wyswietl(czk);
            }
        }
        #endregion
        #region SPRAWDZANIE_STATUSOW
        public ICommand SprawdzStatusZbiorczo
        {
            get { return new RelayCommand(
                SprawdzStatusZbiorczoExecute, () => true); }
        }

        /// <summary>
        /// Refreshes creation status for every ticked row that still lacks a number.
        /// </summary>
        public void SprawdzStatusZbiorczoExecute()
        {
            var zaznaczone = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (!zaznaczone.Any())
            {
                MessageService.ShowError("Zaznacz listy dla któych ma być zaktualizowany status", "Sprawdzanie statusu");
                return;
            }
            // Rows that already have a number are dropped: with 5 ticked and 2 numbered, the user
            // is told about 2 and 3 are queried.
            var zlePozycje = zaznaczone.Where(x => !string.IsNullOrWhiteSpace(x.NumerListu)).ToList();
            if (zlePozycje.Any())
            {
                foreach (WyswietlanyListWza pozycja in zlePozycje)
                {
                    zaznaczone.Remove(pozycja);
                }
                MessageService.ShowInformation($"Wśród zaznaczonych pozycji były listy z przypisanym numerem ({zlePozycje.Count}). Zostaną one zignorowane.", "Sprawdzanie statusu");
            }
            if (!zaznaczone.Any())
            {
                MessageService.ShowInformation("Brak listów dla któych można sprawdzić status", "Sprawdzanie statusu");
                return;
            }
            // One try covers the whole loop, so the first exception stops the remaining queries;
            // rows updated before it keep their new status.
            try
            {
                foreach (WyswietlanyListWza list in zaznaczone)
                {
                    AktualizujStatusListu(list);
                }
                MessageService.ShowInformation("Zakończono sprawdzanie statusów utworzenia listów w systemie Allegro", "Sprawdzanie statusów");
            }
            catch (Exception czk)
            {
                Loger.Instance.ZalogujBlad(czk);
                WyswietlenieBleduService.Wyswietl(czk);
            }
        }
        #endregion
        #region DRUKOWANIE_ETYKIET
        public ICommand WydrukujListy
        {
            get
            {
                return new RelayCommand(
                    WydrukujListyExecute,
                    CanWydrukujListyExecute);
            }
        }
        private bool CanWydrukujListyExecute()
        {
            return CzyPolaczonoZKontem;
        }
        /// <summary>
        /// Prints labels for ticked rows that have a tracking number, one label per row.
        /// </summary>
        private void WydrukujListyExecute()
        {
            var zaznaczone = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (!zaznaczone.Any())
            {
                MessageService.Show("Nie zaznaczono żadnych pozycji do wydruku", "Drukowanie LP", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // Rows without a number have no label to fetch, so they are removed and counted in the
            // notice.
            var niewlasciwe = zaznaczone.Where(x => string.IsNullOrWhiteSpace(x.NumerListu)).ToList();
            if (niewlasciwe.Any())
            {
                foreach (WyswietlanyListWza pozycja in niewlasciwe)
                {
                    zaznaczone.Remove(pozycja);
                }
                MessageService.ShowInformation($"Wśród zaznaczonych pozycji znajdują się listy bez przypisanego numeru ({niewlasciwe.Count}).  Zostaną one zignorowane.", "Wydruk zbiorczy");
            }
            foreach (WyswietlanyListWza lp in zaznaczone)
            {
                // Each label has its own try, so a failure on one row is logged and shown while
                // the others still print.
                try
                {
                    DrukujPojedynczaEtykiete(lp);
                }
                catch (Exception czk)
                {
                    Loger.Instance.ZalogujBlad(czk);
                    WyswietlenieBleduService.Wyswietl(czk);
                }
            }
        }

        public ICommand WydrukujEtykieteDoZaznaczonegoListu
        {
            get { return new RelayCommand(WydrukujEtykieteDoZaznaczonegoListuExecute, CanWydrukujEtykieteDoZaznaczonegoListuExecute); }
        }

        /// <summary>
        /// A label needs a connection and a selected row with a number.
        /// </summary>
        private bool CanWydrukujEtykieteDoZaznaczonegoListuExecute()
        {
            return CzyPolaczonoZKontem && WybranyList != null && !string.IsNullOrEmpty(WybranyList.NumerListu);
        }

        private void WydrukujEtykieteDoZaznaczonegoListuExecute()
        {
            DrukujPojedynczaEtykiete(WybranyList);
        }
        #endregion
        #region MANIFEST
        public ICommand PrzygotujManifest
        {
            get { return new RelayCommand(PrzygotujManifestExecute, () => true); }
        }
        /// <summary>
        /// Collects ticked rows with a number, asks for confirmation when some already have a
        /// manifest, then prints the manifest.
        /// </summary>
        public void PrzygotujManifestExecute()
        {
            List<WyswietlanyListWza> listy = WyswietloneListy.Where(lp => lp.Zaznaczony).ToList();
            List<WyswietlanyListWza> zlePozycje = listy.Where(x => string.IsNullOrWhiteSpace(x.NumerListu)).ToList();
            if (zlePozycje.Any())
            {
                foreach (WyswietlanyListWza pozycja in zlePozycje)
                {
                    listy.Remove(pozycja);
                }
                MessageService.ShowInformation($"Wśród zaznaczonych listów były pozycje bez przydzielonego numeru listu ({zlePozycje.Count}). Zostały one pominięte.", "Manifest");
            }
            // A non-blank NumerZamkniecia marks a row that already went into a manifest; answering
            // anything but Yes cancels the whole manifest, not just those rows.
            List<WyswietlanyListWza> zamknietePozycje = listy.Where(z => !string.IsNullOrWhiteSpace(z.NumerZamkniecia)).ToList();
            if (zamknietePozycje.Any())
            {
                if (MessageService.ShowQuestion($"Zaznaczono pozycje ({zamknietePozycje.Count}) do których był już generowany manifest. Kontynuować?", "Manifest") == MessageBoxResult.Yes)
                {
                    PrzygotujWydrukDpp(listy);
                }
            }
            else
            {
                PrzygotujWydrukDpp(listy);
            }
        }
        /// <summary>
        /// Fetches manifests from the API in groups, prints each one and records closing status
        /// both in the database and on the rows.
        /// </summary>
        private void PrzygotujWydrukDpp(List<WyswietlanyListWza> listy)
        {
            // Also reached when every ticked row was dropped for lacking a number.
            if (listy == null || !listy.Any())
            {
                MessageService.ShowInformation($"Brak listów do przygotowania manifestu.", "Manifest");
                return;
            }
            if (_uslugaApi == null)
            {
                MessageService.ShowError($"Wybrane konto nie zostało poprawnie połączone z kontem Allegro. Przejdź do ustawień kont dostępowych i zweryfikuj konfigurację.", "Manifest");
                return;
            }
            // One timestamp and one date string are shared by every group, so all rows closed in
            // one run get the same closing values.
            DateTime godzinaZamkniecia = DateTime.Now;
            string dataGenerowania = $"{godzinaZamkniecia.ToShortDateString()}";
            // Wz.A narzuca ograniczenie na ilość identyfikatorów w jednym zapytaniu
            const int maxIleIdentyfikatorow = 100;
            // Allegro ids are split into groups using the 100-id limit, and one manifest request
            // is sent per group.
            List<GrupaIdentyfikatorowString> grupyIdentyfikatorow = StringUtilsStd.PodzielNaGrupy(listy.Select(x => x.IdAllegro).ToList(), maxIleIdentyfikatorow);
            foreach (GrupaIdentyfikatorowString grupa in grupyIdentyfikatorow)
            {
                List<string> idPaczekWGrupie = grupa.Identyfikatory;
                StanOdpowiedziPobraniaPliku odpowiedz = _uslugaApi.PobierzManifest(idPaczekWGrupie);
                // A failed group ends the run: groups already printed keep their closing status
                // and later groups are not requested.
                if (odpowiedz.Status != StatusPobraniaEtykiety.Pobrano)
                {
                    WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Nie udało się przygotować manifestu", odpowiedz));
                    return;
                }

                Drukowanie.WydrukujDpp(odpowiedz.Plik.Zawartosc, dataGenerowania, _ustWydruku.WysylajDppDoDrukarki, _ustWydruku.NazwaDrukarkiDpp, _ustWydruku.LiczbaKopiiDpp, AdminPrefs.Instance.ProgramDoWydruku);
                // Maps the group's Allegro ids back to the rows, so the database update uses
                // internal IDs.
                List<WyswietlanyListWza> listyZManifestem = listy.Where(x => idPaczekWGrupie.Contains(x.IdAllegro)).ToList();
                List<int> idListowZManifestem = listyZManifestem.Select(x => x.ID).ToList();
                // Database first, then the visible rows, then a notification with the logged-in
                // user's id.
                _historia.SetStatusZamkniecia(idListowZManifestem, godzinaZamkniecia, dataGenerowania);
                foreach (WyswietlanyListWza wyswietlanyList in listyZManifestem)
                {
                    wyswietlanyList.SetZamkniecie(dataGenerowania, godzinaZamkniecia);
                }
                Powiadomienia.DodajNowePrzygotowanieManifestu(idListowZManifestem, AdminPrefs.Instance.GetIdZalogowanego());
            }
        }
        #endregion
        #region ANULOWANIE
        public ICommand ZglosAnulowanieListu
        {
            get
            {
                return new RelayCommand(
                    ZglosAnulowanieListuExecute,
                    () => WybranyList != null && !string.IsNullOrWhiteSpace(WybranyList.IdAllegro) && WybranyList.StatusAllegro != StatusListuWza.Anulowanie);
            }
        }
        /// <summary>
        /// Submits a cancellation request to Allegro and, once accepted, marks the row as waiting
        /// for cancellation.
        /// </summary>
        public void ZglosAnulowanieListuExecute()
        {
            if (MessageService.ShowQuestion("Czy zgłosić usunięcie listu?", "Usuwanie") != MessageBoxResult.Yes)
            {
                return;
            }
            // The request uuid is created before the call and kept in GuidAnulowania, because
            // SprawdzStatusAnulowaniaExecute later queries by it.
            string uuidZgloszenia = AllegroHelpers.GenerujUuid();
            try
            {
                StanZgloszeniaAnulowaniaListuWza anulowanie = _uslugaApi.AnulujList(WybranyList.IdAllegro, uuidZgloszenia);
                if (anulowanie.CzyPrzyjete)
                {
                    // Only an accepted request is saved: the database gets the uuid and user, and
                    // the row switches to Anulowanie, which enables the status check command.
                    _historiaCore.OznaczListWzaJakoZgloszonyDoAnulowania(WybranyList.ID, uuidZgloszenia, AdminPrefs.Instance.GetIdZalogowanego());
                    WybranyList.GuidAnulowania = uuidZgloszenia;
                    WybranyList.StatusAllegro = StatusListuWza.Anulowanie;
                }
                else
                {
                    WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Przy zgłaszaniu listu do anulowania wystąpiły błędy", anulowanie));
                }
            }
            catch (Exception czk)
            {
                Loger.Instance.ZalogujBlad(czk);
                WyswietlenieBleduService.Wyswietl(czk);
            }
        }
        /// <summary>
        /// Uses CanUsunListExecute, so it is available only for rows in Anulowanie, the state set
        /// after an accepted cancellation request.
        /// </summary>
        public ICommand SprawdzStatusAnulowania
        {
            get
            {
                return new RelayCommand(
                    SprawdzStatusAnulowaniaExecute,
                    CanUsunListExecute);
            }
        }
        /// <summary>
        /// Asks Allegro about the cancellation stored under the row's GuidAnulowania.
        /// </summary>
        public void SprawdzStatusAnulowaniaExecute()
        {
            try
            {
                StanAnulowaniaListuWza odpowiedz = _uslugaApi.SprawdzStatusAnulowania(WybranyList.GuidAnulowania);
                if (odpowiedz.Status == StatusAnulowaniaListuWzaEnum.Anulowano)
                {
                    // When Allegro confirms, the shipment is marked cancelled in the database
                    // before the row is removed from the grid; any other status is only displayed.
                    _historiaCore.OznaczListWzaJakoAnulowany(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego());
                    WyswietloneListy.Remove(WybranyList);
                    MessageService.ShowInformation("List został anulowany w Allegro. Oznaczono jako usunięty w bazie ProstejPaczki", "Usuwanie');");
                }
                else
                {
                    WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException($"Status anulowania: {odpowiedz.Status}", odpowiedz));
                }
            }
            catch (Exception czk)
            {
                WyswietlenieBleduService.Wyswietl(czk);
            }
        }
        private bool CanUsunListExecute()
        {
            if (WybranyList == null)
            {
                return false;
            }
            return WybranyList.StatusAllegro == StatusListuWza.Anulowanie;
        }
        public ICommand UsunListBezAnulowania
        {
            get { return new RelayCommand(
                UsunListBezAnulowaniaExecute, () => WybranyList != null); }
        }
        /// <summary>
        /// Removes the shipment from the database and the grid only; nothing is sent to Allegro,
        /// hence the explicit confirmation.
        /// </summary>
        public void UsunListBezAnulowaniaExecute()
        {
            if (MessageService.ShowQuestion("Czy na pewno usunąć list bez anulowania w serwisie Allegro?", "Usuwanie") != MessageBoxResult.Yes)
            {
                return;
            }
            _historiaCore.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego());
            WyswietloneListy.Remove(WybranyList);
        }
        #endregion
        #region LISTY_RECZNE
        public ICommand PrzygotujListReczny
        {
            get
            {
                return new RelayCommand(
                    PrzygotujListRecznyExecute,
                    () => WybraneKonto != null);
            }
        }
        /// <summary>
        /// Starts a manual shipment for a delivery method chosen by the user, using the first
        /// contract of the account that fits that method.
        /// </summary>
        public void PrzygotujListRecznyExecute()
        {
            // The command is enabled with only an account selected, so the missing connection is
            // reported here instead.
            if (!CzyPolaczonoZKontem)
            {
                MessageService.ShowError($"Wybrane konto nie zostało poprawnie połączone z kontem Allegro. Przejdź do ustawień kont dostępowych i zweryfikuj konfigurację.", "Konto");
                return;
            }
            List<MetodaEksportu> metody = MetodyEksportu.Instance.GetMetodyInterfejsu(InterfejsPrzewoznika.WysylamZAllegro);
            WybierzMetodeEksportu okno = new WybierzMetodeEksportu(WindowService);
            MetodaEksportu wybranaMetoda = okno.Wybierz(metody, "List ręczny");
            // Closing the chooser or picking Brak ends without creating anything.
            if (wybranaMetoda == null || wybranaMetoda.Metoda == MetodaEksportuEnum.Brak)
            {
                return;
            }

            // Narrows the account's contracts to those valid for the chosen method; null or empty
            // stops with an error.
            List<UslugaDostawyWza> usluga = AllegroHelpers.GetUmowyDlaMetody(wybranaMetoda.Metoda, WybraneKonto.DostepneUslugi);
            if (!usluga?.Any() ?? true)
            {
                MessageService.ShowError($"Brak dostępnych umów dla konta '{WybraneKonto.Nazwa}', których można użyć do przygotowania listu '{wybranaMetoda.Nazwa}'", "List ręczny");
                return;
            }
            ListWza list = new ListWza();
            list.ZapiszDaneRecznego(WybraneKonto);
            list.MetodaEksportu = wybranaMetoda.Metoda;
            list.Nadawca = WybraneKonto.Nadawca;
            list.MiejscePodjecia = WybraneKonto.MiejscePodjecia;
            list.Guid = AllegroHelpers.GenerujUuid();
            // Uses the first matching contract's service id, or an empty string if that id is
            // null.
            list.IdUslugi = usluga.FirstOrDefault()?.IdUslugi ?? string.Empty;
            // A fresh cash-on-delivery object with currency PLN is attached to every manual
            // shipment.
            list.Pobranie = new PobranieWza();
            list.Pobranie.Kwota.Waluta = "PLN";
            // A new export service is built per shipment from the view model's services, the
            // current print settings and BazaUstawien, and it takes the prepared list with the
            // selected account.
            WzaEksportService eksport = new WzaEksportService(_historia, _ustWydruku, WindowService, MessageService, _bazaUstawienPlikowych,
            WyszukiwarkaKontrahentow, ZapisywarkaDanychListu, _wyborOpakowan, BazaUstawien, _historiaCore, _mapowanieRodzajuPaczek);
            eksport.ZapiszList(list, true, false, WybraneKonto);
        }
        public ICommand PrzygotujListRecznyDoUslugi
        {
            get
            {
                return new RelayCommand(
                    PrzygotujListRecznyDoUslugiExecute,
                    () => WybraneKonto != null);
            }
        }
        /// <summary>
        /// Manual shipment variant with method fixed to WzaAllegro and the account's first
        /// available contract applied through UstawUsluge.
        /// </summary>
        public void PrzygotujListRecznyDoUslugiExecute()
        {
            if (!CzyPolaczonoZKontem)
            {
                MessageService.ShowError($"Wybrane konto nie zostało poprawnie połączone z kontem Allegro. Przejdź do ustawień kont dostępowych i zweryfikuj konfigurację.", "Konto");
                return;
            }
            if (WybraneKonto.DostepneUslugi == null
                || !WybraneKonto.DostepneUslugi.Any())
            {
                MessageService.ShowError($"Brak dostępnych umów dla konta '{WybraneKonto.Nazwa}', których można użyć do przygotowania listu", "List ręczny");
                return;
            }
            ListWza list = new ListWza();
            list.ZapiszDaneRecznego(WybraneKonto);
            list.MetodaEksportu = MetodaEksportuEnum.WzaAllegro;
            // Sender and pickup point are copies made by XML serialization, separate objects from
            // the account's own.
            list.Nadawca = SerializacjaXml.KlonujSerializujac<KontrahentWza>(WybraneKonto.Nadawca);
            list.MiejscePodjecia = SerializacjaXml.KlonujSerializujac<KontrahentWza>(WybraneKonto.MiejscePodjecia);
            list.Guid = AllegroHelpers.GenerujUuid();
            UslugaDostawyWza usluga = WybraneKonto.DostepneUslugi.First();
            list.UstawUsluge(usluga);
            list.Pobranie = new PobranieWza();
            list.Pobranie.Kwota.Waluta = "PLN";
            WzaEksportService eksport = new WzaEksportService(_historia, _ustWydruku, WindowService, MessageService, _bazaUstawienPlikowych,
            WyszukiwarkaKontrahentow, ZapisywarkaDanychListu, _wyborOpakowan,
            BazaUstawien, _historiaCore, _mapowanieRodzajuPaczek);
            eksport.ZapiszList(list, true, false, WybraneKonto);
        }
        #endregion
        #region POMOCNICZE
        /// <summary>
        /// Asks Allegro by the row's Guid whether the shipment exists, and saves the status to the
        /// database and the row. For a Tworzony status it also fetches parcel details, saves them
        /// and sets the main tracking number with the current time. API exceptions go to the
        /// callers, which catch them, and the returned state feeds the caller's message.
        /// </summary>
        private StanPrzygotowaniaListuWza AktualizujStatusListu(WyswietlanyListWza listDoAktualizacji)
        {
            StanPrzygotowaniaListuWza stan = _uslugaApi.SprawdzCzyJestJuzList(listDoAktualizacji.Guid);
            _historiaCore.ZapiszStanTworzeniaListuWza(listDoAktualizacji.ID, stan.Status, stan.IdListuAllegro, AdminPrefs.Instance.GetIdZalogowanego());
            listDoAktualizacji.SetStatus(stan.IdListuAllegro, stan.Status);
            if (stan.Status == StatusListuWza.Tworzony)
            {
                StanPobraniaSzczegolowPaczki szczegoly = _uslugaApi.PobierzSzczegolyPaczki(stan.IdListuAllegro);
                _historiaCore.ZapiszSzczegolyPaczkiWza(listDoAktualizacji.ID, szczegoly.Paczki, AdminPrefs.Instance.GetIdZalogowanego());
                string nrListu = AllegroHelpers.GetGlownyNumerListu(szczegoly.Paczki);
                // An empty main number leaves the row without a dispatch entry; status and parcel
                // details are still saved.
                if (!string.IsNullOrEmpty(nrListu))
                {
                    listDoAktualizacji.SetNadanie(nrListu, DateTime.Now);
                }
            }
            return stan;
        }
        /// <summary>
        /// Reloads accounts and reselects the previous one by id; if that id is gone,
        /// FirstOrDefault leaves WybraneKonto null. The API client is not rebuilt here.
        /// </summary>
        private void OdswiezKonta()
        {
            string idWybranegoKonta = WybraneKonto?.Id ?? string.Empty;
            _ustawienia = PobierzKonta();
            DostepneKonta = new ObservableCollection<KontoWza>(_ustawienia.Konta);
            if (!string.IsNullOrWhiteSpace(idWybranegoKonta))
            {
                WybraneKonto = DostepneKonta.FirstOrDefault(x => x.Id == idWybranegoKonta);
            }
        }
        private KontaWza PobierzKonta()
        {
            return BazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaWza>(RodzajUstawienia.WzaKonta);
        }
        /// <summary>
        /// Fetches the label in the format from print settings; a failed download is shown and
        /// returns without throwing, so batch printing goes on.
        /// </summary>
        private void DrukujPojedynczaEtykiete(WyswietlanyListWza list)
        {
            StanOdpowiedziPobraniaPliku odpowiedz = _uslugaApi.PobierzEtykiete(list.IdAllegro, _ustWydruku.FormatEtykiety);
            if (odpowiedz.Status != StatusPobraniaEtykiety.Pobrano)
            {
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException($"Nie udało się pobrać etykiety dla listu o id '{list.NumerListu}' ({list.IdAllegro})", odpowiedz));
                return;
            }
            DrukujEtykiete(odpowiedz.Plik, list.NumerListu, _ustWydruku);
        }
        /// <summary>
        /// Prints the PDF label with printer settings from the WzA print file, plus the copy path,
        /// copy mode and print program from AdminPrefs.
        /// </summary>
        private void DrukujEtykiete(ZwroconaEtykieta plik, string numerListu, UstawieniaWydrukuWza ustWydruku)
        {
            Drukowanie.WydrukujEtykietePdf(plik.Zawartosc, numerListu, ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet,
            AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
        }
        #endregion
    }
}
