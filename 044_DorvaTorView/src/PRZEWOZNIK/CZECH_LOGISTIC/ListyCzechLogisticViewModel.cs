/*
 * Backs a WPF window for Czech Logistic shipments. The user picks a KontoCzechLogistic, loads its
 * ZbiorInfo entries from the carrier API, selects one, and sees its ListZeZbioruCzechLogistic
 * rows, which merge API data with the records saved in the program's history. The WybranoKonto
 * command builds the CzechLogisticApiService held in _api, and every entry, label and deletion
 * command then uses it, so that command has to run before any of them. Command properties return a
 * fresh RelayCommand on each read. Setters raise change notifications for the commands that depend
 * on them, so bindings re-read them and their enabled state follows the selections. Deleting or
 * closing goes first to the API and then to the local history, and the user is asked whether to
 * touch the history when the API step fails.
 */
using DorvaTor.External.CzechLogistic;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.POWIADOMIENIA;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.INTERFEJSY;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC
{
    public class ListyCzechLogisticViewModel : ModulKurieraViewModelBase
    {
        /// <summary>
        /// History access: supplies the saved records for an account and ZbiorInfo number, and
        /// deletes single records by ID for the deletion commands.
        /// </summary>
        private readonly IHistoriaCzechLogistic _historia;
        private readonly DorvaTor.Model.INTERFEJSY.IZmianaStatusuNaZamkniety _zamykanieListu;
        private readonly IHistoriaDodajList _dodawanieListu;

        /// <summary>
        /// Account settings for the current profile. They are loaded in the constructor and again
        /// after the accounts window, and are used only to fill DostepneKonta.
        /// </summary>
        private KontaCzechLogistic _ustawienia;
        /// <summary>
        /// Print settings read from a file. They are re-read after the print settings window, so
        /// the printer name and send flag used by WydrukPojedynczy and the export services are
        /// current.
        /// </summary>
        private UstawieniaWydrukuCzechLogistic _ustWydruku;
        /// <summary>
        /// API client for the chosen account, created only in WybranoKontoExecute. It stays null
        /// until that runs, and setting WybraneKonto alone does not replace it.
        /// </summary>
        private CzechLogisticApiService _api;

        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private readonly IZapisywanieDanychListu _zapisywarkaDanychListu;
        private readonly IPowiadomieniaService _powiadomienia;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly IBazaUstawien _bazaUstawien;
        /// <summary>
        /// Dialog helper used by DodajListRecznyDlaSposobuDostawy. It is built at the end of the
        /// constructor from the same settings and UI services.
        /// </summary>
        private readonly WyborSposobuDostawyCzechLogistic _wyborSposobuDostawyCzechLogistic;

        private bool _czySrodowiskoTestowe;
        public bool CzySrodowiskoTestowe
        {
            get { return _czySrodowiskoTestowe; }
            set
            {
                if (_czySrodowiskoTestowe == value) return;
                _czySrodowiskoTestowe = value;
                OnPropertyChanged(nameof(CzySrodowiskoTestowe));
            }
        }

        private ObservableCollection<ListZeZbioruCzechLogistic> _wyswietloneListy;
        /// <summary>
        /// Rows of the chosen ZbiorInfo. PobierzListyExecute rebuilds them, and they are emptied on
        /// account change or deletion. The setter also notifies WydrukZaznaczonych and UsunWybrany
        /// so their bindings fetch new commands.
        /// </summary>
        public ObservableCollection<ListZeZbioruCzechLogistic> WyswietloneListy
        {
            get { return _wyswietloneListy; }
            private set
            {
                if (object.Equals(_wyswietloneListy, value)) return;
                _wyswietloneListy = value;
                OnPropertyChanged(nameof(WydrukZaznaczonych));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(WyswietloneListy));
            }
        }

        private ListZeZbioruCzechLogistic _wybranyList;
        /// <summary>
        /// Row under the cursor. Changing it re-evaluates the print and delete commands, whose
        /// CanExecute tests CzyWybranyList.
        /// </summary>
        public ListZeZbioruCzechLogistic WybranyList
        {
            get { return _wybranyList; }
            set
            {
                if (object.Equals(_wybranyList, value)) return;
                _wybranyList = value;
                OnPropertyChanged(nameof(CzyWybranyList));
                OnPropertyChanged(nameof(WydrukWybranego));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(WybranyList));
            }
        }
        public bool CzyWybranyList
        {
            get { return WybranyList != null; }
        }

        private ObservableCollection<KontoCzechLogistic> _dostepneKonta;
        public ObservableCollection<KontoCzechLogistic> DostepneKonta
        {
            get { return _dostepneKonta; }
            private set
            {
                if (object.Equals(_dostepneKonta, value)) return;
                _dostepneKonta = value;
                OnPropertyChanged(nameof(DostepneKonta));
            }
        }

        private KontoCzechLogistic _wybraneKonto;
        /// <summary>
        /// Changing the account notifies every account-dependent command so its CanExecute is
        /// re-read. It does not rebuild _api, which is done by the WybranoKonto command.
        /// </summary>
        public KontoCzechLogistic WybraneKonto
        {
            get { return _wybraneKonto; }
            set
            {
                if (object.Equals(_wybraneKonto, value)) return;
                _wybraneKonto = value;
                OnPropertyChanged(nameof(CzyWybranoKonto));
                OnPropertyChanged(nameof(DodajListRecznyPoMetodzie));
                OnPropertyChanged(nameof(DodajListRecznyDlaSposobuDostawy));
                OnPropertyChanged(nameof(WybranoKonto));
                OnPropertyChanged(nameof(PobierzListy));
                OnPropertyChanged(nameof(ZamknijZbior));
                OnPropertyChanged(nameof(WyswietlZbiory));
                OnPropertyChanged(nameof(DodajZbior));
                OnPropertyChanged(nameof(EdytujZbior));
                OnPropertyChanged(nameof(UsunZbior));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }
        public bool CzyWybranoKonto
        {
            get { return WybraneKonto != null; }
        }

        private ObservableCollection<ZbiorInfo> _wyswietloneZbiory;
        public ObservableCollection<ZbiorInfo> WyswietloneZbiory
        {
            get { return _wyswietloneZbiory; }
            set
            {
                if (object.Equals(_wyswietloneZbiory, value)) return;
                _wyswietloneZbiory = value;
                OnPropertyChanged(nameof(EdytujZbior));
                OnPropertyChanged(nameof(UsunZbior));
                OnPropertyChanged(nameof(WyswietloneZbiory));
            }
        }

        private ZbiorInfo _wybranyZbior;
        /// <summary>
        /// Changing the chosen entry re-evaluates the commands whose CanExecute needs it, such as
        /// PobierzListy, ZamknijZbior, EdytujZbior and UsunZbior.
        /// </summary>
        public ZbiorInfo WybranyZbior
        {
            get { return _wybranyZbior; }
            set
            {
                if (object.Equals(_wybranyZbior, value)) return;
                _wybranyZbior = value;
                OnPropertyChanged(nameof(PobierzListy));
                OnPropertyChanged(nameof(ZamknijZbior));
                OnPropertyChanged(nameof(DodajListRecznyPoMetodzie));
                OnPropertyChanged(nameof(DodajListRecznyDlaSposobuDostawy));
                OnPropertyChanged(nameof(EdytujZbior));
                OnPropertyChanged(nameof(UsunZbior));
                OnPropertyChanged(nameof(WybranyZbior));
            }
        }

        /// <summary>
        /// Account settings are loaded before DostepneKonta is filled. The default account is then
        /// selected and activated so _api exists as soon as the window opens. Date filters are
        /// prepared before the saved Czech Logistic date filter is applied.
        /// </summary>
        public ListyCzechLogisticViewModel(IHistoriaCzechLogistic historia, FiltryAplikacji filtry, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarkaDanychListu, IPowiadomieniaService powiadomienia, IWyborOpakowan wyborOpakowan, IBazaUstawienPlikowych bazaUstawienPlikowych, IBazaUstawien bazaUstawien, DorvaTor.Model.INTERFEJSY.IZmianaStatusuNaZamkniety zamykanieListu, IHistoriaDodajList dodawanieListu, IHistoriaSlownikPaczek slownikPaczek, IHistoriaSlownikKrajow slownikKrajow)
            : base(messageService, windowService, slownikPaczek, wyszukiwarkaKontrahentow, zapisywarkaDanychListu, powiadomienia, bazaUstawien, slownikKrajow)
        {
            this._historia = historia;
            this.Filtry = filtry;
            this._windowService = windowService;
            this._messageService = messageService;
            this._wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            this._zapisywarkaDanychListu = zapisywarkaDanychListu;
            this._powiadomienia = powiadomienia;
            this._wyborOpakowan = wyborOpakowan;
            this._bazaUstawien = bazaUstawien;
            this._zamykanieListu = zamykanieListu;
            this._dodawanieListu = dodawanieListu;
            this._bazaUstawienPlikowych = bazaUstawienPlikowych;

            _ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaCzechLogistic>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.CzechLogisticKonta);
            _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuCzechLogistic>(UstawieniaWydrukuCzechLogistic.NAZWA_PLIKU);

            DostepneKonta = _ustawienia.Konta.ToObservableCollection();
            // FirstOrDefault gives null when no account has CzyDomyslne set. WybranoKontoExecute
            // is then skipped and _api stays null until the user chooses an account.
            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            if (WybraneKonto != null && CanWybranoKontoExecute())
                WybranoKontoExecute();

            FiltrPobierania = new ObservableCollection<string>() { Wszystkie, BezManifestu };

            PrzypiszWszystkieFiltryDat();
            // Applies the date filter kept in FiltryAplikacji for this carrier through the base
            // class.
            this.ZmienUstawienieDatyExecute(Filtry.CzechLogisticFiltrDaty);

            this._wyborSposobuDostawyCzechLogistic = new WyborSposobuDostawyCzechLogistic(this._bazaUstawien, this._messageService, this._windowService);
        }

        public ICommand WybranoKonto
        {
            get { return new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute); }
        }
        private bool CanWybranoKontoExecute()
        {
            return WybraneKonto != null;
        }
        /// <summary>
        /// Resets everything tied to the previous account: it empties the rows and ZbiorInfo
        /// entries and clears WybranyZbior, which disables the entry-dependent commands. The empty
        /// KontoCzechLogistic branch is only reached if this runs with no account, since CanExecute
        /// blocks that through the command.
        /// </summary>
        private void WybranoKontoExecute()
        {
            WyswietloneListy = new ObservableCollection<ListZeZbioruCzechLogistic>();
            if (WybraneKonto != null)
                _api = new CzechLogisticApiService(WybraneKonto);
            else
                _api = new CzechLogisticApiService(new KontoCzechLogistic());
            WyswietloneZbiory = new ObservableCollection<ZbiorInfo>();
            WybranyZbior = null;
        }

        public ICommand OtworzUstawieniaWydruku
        {
            get { return new RelayCommand(OtworzUstawieniaWydrukuExecute, () => true); }
        }
        /// <summary>
        /// The permission check runs before the window opens. After ShowWindow returns, the
        /// settings are read again from the file, so the next label print uses what the file holds
        /// then.
        /// </summary>
        private void OtworzUstawieniaWydrukuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.CzechLogisticUstawieniaWydruku);
            var okna = new UstawieniaWydrukuCzechLogisticViewModel(_bazaUstawienPlikowych);
            _windowService.ShowWindow(okna, "Ust. wydruku");
            _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuCzechLogistic>(UstawieniaWydrukuCzechLogistic.NAZWA_PLIKU);
        }

        public ICommand OtworzUstawieniaDostepu
        {
            get { return new RelayCommand(OtworzUstawieniaDostepuExecute, () => true); }
        }
        /// <summary>
        /// After the accounts window, the accounts are reloaded and DostepneKonta is replaced.
        /// WybraneKonto and _api keep the objects chosen earlier until the user picks an account
        /// again.
        /// </summary>
        private void OtworzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.CzechLogisticUstawieniaKonta);
            var okno = new KontaCzechLogisticViewModel(_bazaUstawien, _messageService);
            _windowService.ShowWindow(okno, "Konta");
            _ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaCzechLogistic>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.CzechLogisticKonta);
            DostepneKonta = _ustawienia.Konta.ToObservableCollection();
        }

        public ICommand OtworzSlownikSposobowDostawy
        {
            get { return new RelayCommand(OtworzSlownikSposobowDostawyExecute, () => true); }
        }
        /// <summary>
        /// The user is told to restart only when the window reports CzyZapisany.
        /// _wyborSposobuDostawyCzechLogistic is not rebuilt here.
        /// </summary>
        private void OtworzSlownikSposobowDostawyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.CzechLogisticUstawieniaSposobowDostawy);
            var okno = new SposobyDostawyCzechLogisticViewModel(_bazaUstawien, _messageService, _windowService);
            _windowService.ShowWindow(okno, "Sposoby dostawy");
            if (okno.CzyZapisany)
                _messageService.ShowInformation("Zapisano ustawienia w bazie. Może być konieczność ponownego uruchamienia programu aby zmiany były widoczne.");
        }

        public ICommand PobierzListy
        {
            get { return new RelayCommand(PobierzListyExecute, () => WybraneKonto != null && WybranyZbior != null); }
        }
        /// <summary>
        /// Merges two sources for WybranyZbior: the parcels the API returns for its number and the
        /// history records for this account and number. Both go by ref to
        /// PolaczListyZeZbiorem.Polacz, which may change them, and a null result gives an empty
        /// grid.
        /// </summary>
        private void PobierzListyExecute()
        {
            // Emptied first so the grid no longer shows the previous rows if the API call below
            // throws.
            WyswietloneListy = new ObservableCollection<ListZeZbioruCzechLogistic>();

            var listyInfo = _api.PobierzDaneZbioru(WybranyZbior.Numer).Paczki;
            var listyZHistorii = _historia.GetListyCzechLogistic(WybraneKonto.Id, WybranyZbior.Numer);
            var zbiorczeDane = PolaczListyZeZbiorem.Polacz(ref listyZHistorii, ref listyInfo);
            WyswietloneListy = zbiorczeDane?.ToObservableCollection()
                               ?? new ObservableCollection<ListZeZbioruCzechLogistic>();
        }

        public ICommand WydrukWybranego
        {
            get { return new RelayCommand(WydrukWybranegoExecute, () => CzyWybranyList); }
        }
        private void WydrukWybranegoExecute()
        {
            WydrukPojedynczy(new List<string>() { WybranyList.GetNumer() });
        }

        public ICommand WydrukZaznaczonych
        {
            get { return new RelayCommand(WydrukZaznaczonychExecute, () => true); }
        }
        /// <summary>
        /// CanExecute is always true, so the empty case is handled here. Rows with Zaznaczony set
        /// are collected, and if there are none the user gets an error instead of a print run.
        /// Numbers keep the grid's order.
        /// </summary>
        private void WydrukZaznaczonychExecute()
        {
            var zaznaczoneListy = WyswietloneListy?.Where(x => x.Zaznaczony).ToList() ?? new List<ListZeZbioruCzechLogistic>();
            if (!zaznaczoneListy.Any())
            {
                _messageService.ShowError("Najpierw zaznacz pozycje do wydruku.", "Drukowanie LP");
                return;
            }
            var listaDoWydruku = zaznaczoneListy.Select(x => x.GetNumer()).ToList();
            WydrukPojedynczy(listaDoWydruku);
        }

        public ICommand UsunWybrany
        {
            get { return new RelayCommand(UsunWybranyExecute, () => CzyWybranyList); }
        }
        /// <summary>
        /// Example trace: if the API deletes and a history record exists, the row leaves history
        /// and grid without a question. If the API fails and a record exists, the user is asked.
        /// With no history record nothing local happens, and the row stays in the grid.
        /// </summary>
        private void UsunWybranyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.CzechLogisticUsuniecieListu);
            if (_messageService.ShowQuestion("Czy chcesz usunąć list " + WybranyList.GetNumer() + "?", "Usuwanie") != System.Windows.MessageBoxResult.Yes)
                return;

            var wynik = _api.UsunList(WybranyList.GetNumer(), null);
            var czyUsunacZProgramu = false;
            if (wynik.CzyUsunieto && WybranyList.Historia != null)
                czyUsunacZProgramu = true;
            else if (WybranyList.Historia != null && _messageService.ShowQuestion("Nie udało się usunąć listu z API przewoźnika " +
                                                                                   " Czy chcesz go usunąć z PP2?", "Usuwanie") ==
                MessageBoxResult.Yes)
                czyUsunacZProgramu = true;

            if (!czyUsunacZProgramu)
                return;
            // This is reached only when Historia is not null, since both branches that set
            // czyUsunacZProgramu check it. The deletion carries the logged-in user's ID.
            _historia.UsunList(WybranyList.Historia.ID, AdminPrefs.Instance.GetIdZalogowanego());
            WyswietloneListy.Remove(WybranyList);
        }

        public ICommand ZamknijZbior
        {
            get { return new RelayCommand(ZamknijZbiorExecute, () => WybraneKonto != null && WybranyZbior != null); }
        }
        /// <summary>
        /// Closes the entry in the API, then marks its history records closed. An API failure is
        /// logged and shown, and the user may still mark the local records. The database is updated
        /// first, then the loaded objects, then a manifest-preparation notification is added for
        /// the same IDs.
        /// </summary>
        private void ZamknijZbiorExecute()
        {
            if (_messageService.ShowQuestion("Czy na pewno zamknąć ten zbiór?", "Zamykanie") != System.Windows.MessageBoxResult.Yes)
                return;

            // The timestamp is taken once, before the API call, so the database status and every
            // loaded record get the same closing time.
            var data = DateTime.Now;
            var nrZbioru = WybranyZbior.Numer;

            try
            {
                _api.ZamknijZbior(WybranyZbior.Numer);
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(e);
                if (_messageService.ShowQuestion("Nie udało się zamknąć zbioru w API Czech Logistic." +
                                                 " Czy pomimot tego chcesz oznaczyć przesyłlki jako zamknięte?", "Zamykanie")
                    != MessageBoxResult.Yes)
                    return;
            }


            // A null or empty history result ends the command with a message. The API close above
            // has already happened by then.
            var paczkiWHistorii = _historia.GetListyCzechLogistic(WybraneKonto.Id, WybranyZbior.Numer);
            if (paczkiWHistorii == null || !paczkiWHistorii.Any())
            {
                _messageService.ShowInformation("Zamykany zbiór nie posiada żadnych przesyłek zapisanych w bazie programu", "Zamykanie");
                return;
            }
            var idy = paczkiWHistorii.Select(x => x.ID).ToList();
            _zamykanieListu.SetStatusZamkniecia(idy, data, nrZbioru);
            // Keeps the loaded objects in step with the database change made just above.
            foreach (var p in paczkiWHistorii)
                p.SetZamkniecie(nrZbioru, data);
            _powiadomienia.DodajNowePrzygotowanieManifestu(idy, AdminPrefs.Instance.GetIdZalogowanego());
            _messageService.ShowInformation("Przesyłki zapisane w bazie programu zostały oznaczone jako zamknięte,", "Zamykanie");
        }

        public ICommand DodajListRecznyPoMetodzie
        {
            get { return new RelayCommand(DodajListRecznyPoMetodzieExecute, () => CzyWybranoKonto); }
        }
        /// <summary>
        /// Offers the export methods of the Czech Logistic interface minus the first entry whose
        /// Metoda is MetodaEksportuEnum.CzechLogistic. A null pick (cancel) or Brak stops the
        /// command before any list is built.
        /// </summary>
        private void DodajListRecznyPoMetodzieExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.CzechLogisticDodanieRecznego);
            var metody = MetodyEksportu.Instance.GetMetodyInterfejsu(ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.CzechLogistic);
            var bezSerwisu = metody.FirstOrDefault(x => x.Metoda == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.CzechLogistic);
            if (bezSerwisu != null)
                metody.Remove(bezSerwisu);
            var okno = new WybierzMetodeEksportu(WindowService);
            var metoda = okno.Wybierz(metody, "List ręczny");
            if (metoda == null || metoda.Metoda == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Brak)
                return;
            // The manual list takes the account data first, then the fields of the chosen method
            // with type Paczka, one parcel and the entry number. CanExecute needs only an account,
            // so with no entry chosen NumerZbioru is an empty string.
            ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ListCzechLogistic listReczny = new ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ListCzechLogistic();
            listReczny.ZapiszDaneRecznego(WybraneKonto);

            listReczny.ZMetody(metoda.Metoda, ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ENUMS.TypPaczkiCzechLogistic.Paczka);
            listReczny.LiczbaPaczek = 1;
            listReczny.NumerZbioru = WybranyZbior?.Numer ?? string.Empty;

            // A new export service is built per call from the current account and _ustWydruku, so
            // it sees print settings reloaded earlier. ZapiszList receives true as its second
            // argument.
            var eksport = new CzechLogisticEksportService(this.WybraneKonto, this._zapisywarkaDanychListu, this._wyborOpakowan, this._bazaUstawien, this._bazaUstawienPlikowych, this._messageService, this._windowService, this._dodawanieListu, this.SlownikPaczek, this._wyszukiwarkaKontrahentow, this.SlownikKrajow, this._ustWydruku);
            eksport.ZapiszList(listReczny, true);
        }

        public ICommand DodajListRecznyDlaSposobuDostawy
        {
            get { return new RelayCommand(DodajListRecznyDlaSposobuDostawyExecute, () => CzyWybranoKonto); }
        }
        /// <summary>
        /// Same steps as DodajListRecznyPoMetodzieExecute, but the list is filled from a delivery
        /// method picked in a dialog. A false return from WybierzSposobDostawy means the user
        /// cancelled.
        /// </summary>
        private void DodajListRecznyDlaSposobuDostawyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.CzechLogisticDodanieRecznego);
            SposobDostawyCzechLogistic sposobDostawy;
            if (!this._wyborSposobuDostawyCzechLogistic.WybierzSposobDostawy(out sposobDostawy))
                return;
            var listReczny = new ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ListCzechLogistic();
            listReczny.ZapiszDaneRecznego(WybraneKonto);
            listReczny.ZeSposobuDostawy(sposobDostawy);
            listReczny.LiczbaPaczek = 1;
            listReczny.NumerZbioru = WybranyZbior?.Numer ?? string.Empty;

            var eksport = new CzechLogisticEksportService(this.WybraneKonto, this._zapisywarkaDanychListu, this._wyborOpakowan, this._bazaUstawien, this._bazaUstawienPlikowych, this._messageService, this._windowService, this._dodawanieListu, this.SlownikPaczek, this._wyszukiwarkaKontrahentow, this.SlownikKrajow, this._ustWydruku);
            eksport.ZapiszList(listReczny, true);
        }

        public ICommand WyswietlZbiory
        {
            get { return new RelayCommand(WyswietlZbioryExecute, () => WybraneKonto != null); }
        }
        /// <summary>
        /// Replaces the whole ZbiorInfo collection with the result from the current _api.
        /// WybranyZbior is left as it was.
        /// </summary>
        private void WyswietlZbioryExecute()
        {
            var zbiory = _api.PobierzZbiory(true);
            WyswietloneZbiory = zbiory.ToObservableCollection();
        }

        public ICommand DodajZbior
        {
            get { return new RelayCommand(DodajZbiorExecute, () => WybraneKonto != null); }
        }
        /// <summary>
        /// Opens a generic form for a NowyZbior with DataNadania preset to today.
        /// AkcjaDodaniaZbioru sends it through the current _api, and the shown entries are not
        /// refreshed afterwards.
        /// </summary>
        private void DodajZbiorExecute()
        {
            var nowyZbior = new NowyZbior();
            nowyZbior.DataNadania = DateTime.Today;
            var akcja = new AkcjaDodaniaZbioru(_api);
            var okno = new GeneryczneOknoViewModel(nowyZbior, akcja);
            _windowService.ShowWindow(okno, "Nowy zbiór");
        }

        public ICommand EdytujZbior
        {
            get { return new RelayCommand(EdytujZbiorExecute, () => WybraneKonto != null && WybranyZbior != null); }
        }
        /// <summary>
        /// Edits a copy built from WybranyZbior. On CzyZapisany the number is saved before
        /// refreshing, because the refresh creates new ZbiorInfo objects. The selection is then
        /// restored by number, or becomes null if that number is no longer returned.
        /// </summary>
        private void EdytujZbiorExecute()
        {
            var doEdycji = new EdytowaneDaneZbioru(WybranyZbior);
            var akcja = new AkcjaEdycjiZbioru(_api);
            var okno = new GeneryczneOknoViewModel(doEdycji, akcja);
            _windowService.ShowWindow(okno, "Nowy zbiór");
            if (okno.CzyZapisany)
            {
                var numerWybranego = WybranyZbior.Numer;
                WyswietlZbioryExecute();
                WybranyZbior = WyswietloneZbiory.FirstOrDefault(x => x.Numer == numerWybranego);
            }
        }

        public ICommand UsunZbior
        {
            get { return new RelayCommand(UsunZbiorExecute, () => WybranyZbior != null); }
        }
        /// <summary>
        /// Deletes the entry in the API, then each of its history records for the current account.
        /// An API exception is shown and counts as failure, and on failure the user chooses whether
        /// history is still cleared. For example, if the API returns false and the user answers
        /// Yes, every history record with that number goes.
        /// </summary>
        private void UsunZbiorExecute()
        {
            if (_messageService.ShowQuestion("Czy na pewno usunąć zbiór " + WybranyZbior.Numer +
                                             " z wszystkimi paczkami?", "Usuwanie") != MessageBoxResult.Yes)
                return;

            var wyniUsuwania = false;
            try
            {
                wyniUsuwania = _api.UsunZbior(WybranyZbior.Numer);
            }
            catch (Exception e)
            {
                WyswietlenieBleduService.Wyswietl(e);
            }

            var czyKontynuowac = wyniUsuwania;
            if (!wyniUsuwania)
                czyKontynuowac =
                    _messageService.ShowQuestion("Nie udało się usunąc zbioru z API Czech Logistic." +
                                                 " Czy usunąć wszytkie listy z historii programu?", "Usuwanie")
                                                  == MessageBoxResult.Yes;

            if (!czyKontynuowac)
                return;

            // Each record is deleted with the logged-in user's ID. The rows are then emptied
            // because they belonged to the deleted entry.
            var paczkiWHistorii = _historia.GetListyCzechLogistic(WybraneKonto.Id, WybranyZbior.Numer);
            foreach (var paczka in paczkiWHistorii)
                _historia.UsunList(paczka.ID, AdminPrefs.Instance.GetIdZalogowanego());
            WyswietloneListy = new ObservableCollection<ListZeZbioruCzechLogistic>();
            WybranyList = null;

            // Removed from the collection before the selection is cleared, because Remove needs
            // the reference still held in WybranyZbior.
            WyswietloneZbiory.Remove(WybranyZbior);
            WybranyZbior = null;
        }

        /// <summary>
        /// Fetches and prints labels one number at a time, using the printer name and send flag
        /// from _ustWydruku. A label whose Status is not Pobrano is reported with its result, and
        /// the user is asked to continue only when more numbers follow. Example with three numbers:
        /// a failure on the second asks, and No skips the third; a failure on the third only shows
        /// the error.
        /// </summary>
        private void WydrukPojedynczy(List<string> listaDoWydruku)
        {
            WydrukiService wydrukiService = WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance);
            for (int i = 0; i < listaDoWydruku.Count; i++)
            {
                var numerListu = listaDoWydruku[i];
                var etykieta = _api.PobierzEtykiete(numerListu);
                if (etykieta.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano)
                {
                    wydrukiService.Wydrukuj(etykieta.Plik, _ustWydruku.WysylajEtykieteDoDrukarki, _ustWydruku.NazwaDrukarkiEtykiet);
                    continue;
                }
                WyswietlenieBleduService.Wyswietl(new ModelSTD.WYJATKI.KomunikatZOpisemException("Podczas wydruku listu " + numerListu + " wystąpiły błędy", etykieta));
                // i < Count - 1 holds only while at least one more number remains, so no question
                // follows the last one.
                if (i < listaDoWydruku.Count - 1)
                {
                    if (_messageService.ShowQuestion("Czy kontynuować drukowanie>", "Drukowanie") != MessageBoxResult.Yes)
                        return;
                }
            }
        }
    }
}
