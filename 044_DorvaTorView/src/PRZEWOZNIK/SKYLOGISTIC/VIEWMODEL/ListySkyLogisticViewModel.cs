/*
 * View model for the Sky Logistic shipment list. The constructor loads the current profile's
 * accounts and the print settings file, and picks the default account, which creates the shared
 * `_api` client. Rows are then read from local history, filtered by the download filter, the date
 * range and the account's Id. Printing, deleting and building a manifest all use `_api`, which
 * only `WybranoKontoExecute` creates or replaces. The deleting and manifest paths first call the
 * carrier and then write the result into local history and notifications.
 */
using DorvaTor.External.SkyLogistic;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC.VIEW;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC.VIEWMODEL
{
    /// <summary>
    /// Works on a single chosen account at a time: `WyswietloneListy` and `_api` both belong to the
    /// account last passed through `WybranoKontoExecute`.
    /// </summary>
    public class ListySkyLogisticViewModel : ModulKurieraViewModelBase
    {
        /// <summary>
        /// Wraps the `Historia` given to the constructor and is used for list queries and for
        /// storing manifest data.
        /// </summary>
        private HistoriaSkyLogistic _historia;
        /// <summary>
        /// Accounts of the current profile, read in the constructor and read again after the
        /// accounts window is saved.
        /// </summary>
        private KontaSkyLogistic _ustawienia;
        /// <summary>
        /// Print settings, reloaded from the same XML file whenever the print settings window
        /// reports a save.
        /// </summary>
        private UstawieniaWydrukuSkyLogistic _ustWydruku;
        /// <summary>
        /// Client for the selected account. It stays null until `WybranoKontoExecute` runs, so
        /// printing, deleting and manifests depend on that call having happened.
        /// </summary>
        private SkyLogisticApiService _api;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IBazaUstawien _bazaUstawien;
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        readonly IUsuwanieListu _usuwanieListu;
        readonly IHistoriaList _dodanieListu;
        readonly IHistoriaSlownikPaczek _slownikPaczek;
        readonly IZmianaStatusuNaZamkniety _zmianaStatusowNaZamkniety;
        readonly IHistoriaPowiadomien _historiaPowiadomien;
        readonly IPobieraListyHistoryczneDoPowiadomien _historiaListow;
        readonly IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        readonly IZapisywanieDanychListu _zapisywarkaDanychListu;
        readonly IHistoriaSlownikKrajow _slownikKrajow;
        readonly IPowiadomieniaService _powiadomienia;
        public ListySkyLogisticViewModel(Historia historia,
            FiltryAplikacji filtry,
            IWindowService windowService,
            IMessageBoxService messageService,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            IUsuwanieListu usuwanieListu,
            IHistoriaList dodanieListu,
            IHistoriaSlownikPaczek slownikPaczek,
            IZmianaStatusuNaZamkniety zmianaStatusowNaZamkniety,
            IHistoriaPowiadomien historiaPowiadomien,
            IPobieraListyHistoryczneDoPowiadomien historiaListow,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarkaDanychListu,
            IHistoriaSlownikKrajow slownikKrajow,
            IPowiadomieniaService powiadomienia
            )
        {
            // The same `historia` object serves two roles: it is wrapped for Sky Logistic queries
            // and it is also the settings store behind `_bazaUstawien`.
            _historia = new HistoriaSkyLogistic(historia);
            _bazaUstawien = historia;
            _ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaSkyLogistic>(RodzajUstawienia.SkyLogisticKonta);
            this.Filtry = filtry;
            _windowService = windowService;
            _messageService = messageService;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _usuwanieListu = usuwanieListu;
            _dodanieListu = dodanieListu;
            _slownikPaczek = slownikPaczek;
            _zmianaStatusowNaZamkniety = zmianaStatusowNaZamkniety;
            _historiaPowiadomien = historiaPowiadomien;
            _historiaListow = historiaListow;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _zapisywarkaDanychListu = zapisywarkaDanychListu;
            _slownikKrajow = slownikKrajow;
            _powiadomienia = powiadomienia;

            // The file name here must match the one in `OtworzUstawieniaWydrukuExecute`, or a
            // saved change would not be picked up.
            this._ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuSkyLogistic>("sky_logistic_ustawienia_wydruku.xml");

            this.DostepneKonta = new ObservableCollection<KontoSkyLogistic>(_ustawienia.Konta);
            // Picks the first account flagged as default. With no such account, `WybraneKonto` is
            // null and no `_api` is made here.
            this.WybraneKonto = this.DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            if (this.WybraneKonto != null)
            {
                if (this.CanWybranoKontoExecute())
                {
                    // Runs the same path as the `WybranoKonto` command, so a default account gets
                    // a client and an empty list at startup.
                    this.WybranoKontoExecute();
                }
            }
            // These two option values are compared against
            // `Filtry.SkyLogisticWybranyFiltrPobierania` in `PobierzListyExecute`.
            FiltrPobierania = new ObservableCollection<string>() { Wszystkie, BezManifestu };
            this.PrzypiszWszystkieFiltryDat();
            // Re-applies the date filter remembered in `Filtry`, which sets the range later used
            // as `DataOd`/`DataDo`.
            this.ZmienUstawienieDatyExecute(this.Filtry.SkyLogisticWybranyFiltrDaty);
        }

        ObservableCollection<ListSkyLogistic> _wyswietloneListy;
        public ObservableCollection<ListSkyLogistic> WyswietloneListy
        {
            get => _wyswietloneListy;
            private set
            {
                if (Equals(_wyswietloneListy, value))
                    return;
                _wyswietloneListy = value;
                // Each command property returns a fresh `RelayCommand`, so raising a change for
                // the command names makes bindings fetch new commands and re-check their
                // CanExecute.
                OnPropertyChanged(nameof(WydrukujListy));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(PrzygotujManifest));
                OnPropertyChanged(nameof(WyswietloneListy));
            }
        }

        ListSkyLogistic _wybranyList;
        public ListSkyLogistic WybranyList
        {
            get { return _wybranyList; }
            set
            {
                if (Equals(_wybranyList, value))
                    return;
                _wybranyList = value;
                // Printing and deleting the selected row depend on this value, so their commands
                // are refreshed.
                OnPropertyChanged(nameof(WydrukWybranego));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(WybranyList));
            }
        }
        ObservableCollection<KontoSkyLogistic> _dostepneKonta;
        public ObservableCollection<KontoSkyLogistic> DostepneKonta
        {
            get => _dostepneKonta;
            set
            {
                if (Equals(_dostepneKonta, value))
                    return;
                _dostepneKonta = value;
                OnPropertyChanged(nameof(DostepneKonta));
            }

        }
        KontoSkyLogistic _wybraneKonto;
        public KontoSkyLogistic WybraneKonto
        {
            get { return _wybraneKonto; }
            set
            {
                if (Equals(_wybraneKonto, value))
                    return;
                _wybraneKonto = value;
                // Setting the account only refreshes the commands. `_api` and the list change only
                // when `WybranoKontoExecute` runs.
                OnPropertyChanged(nameof(WybranoKonto));
                OnPropertyChanged(nameof(PobierzListy));
                OnPropertyChanged(nameof(WydrukWybranego));
                OnPropertyChanged(nameof(WydrukujListy));
                OnPropertyChanged(nameof(DodajListReczny));
                OnPropertyChanged(nameof(PrzygotujManifest));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }

        /// <summary>
        /// Gets a new command object on every read, the same as the other command properties.
        /// </summary>
        public ICommand WybranoKonto => new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);

        public bool CanWybranoKontoExecute()
        {
            return this.WybraneKonto != null;
        }
        public void WybranoKontoExecute()
        {
            // Clears the rows so letters of the previous account are not shown beside the new
            // client.
            this.WyswietloneListy = new ObservableCollection<ListSkyLogistic>();
            if (this.WybraneKonto != null)
            {
                _api = new SkyLogisticApiService(this.WybraneKonto);
            }
            else
            {
                // Falls back to an empty account, so `_api` is never null once this method has
                // run.
                _api = new SkyLogisticApiService(new KontoSkyLogistic());
            }
        }

        public ICommand OtworzUstawieniaWydruku => new RelayCommand(OtworzUstawieniaWydrukuExecute, CanOtworzUstawieniaWydrukuExecute);

        public bool CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }
        public void OtworzUstawieniaWydrukuExecute()
        {
            // The permission check runs before the window is built, so the window only opens once
            // `Kontroluj` returns.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SkyLogisticUstawieniaWydruku);
            var vm = new UstawieniaWydrukuSkyLogisticViewModel(_bazaUstawienPlikowych);
            _windowService.ShowWindow(vm, "Sky logistic - wydruki");
            // Settings are reloaded only on a save; otherwise the settings held in memory stay in
            // use.
            if (vm.CzyZapisany)
            {
                this._ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuSkyLogistic>("sky_logistic_ustawienia_wydruku.xml");
            }
        }

        public ICommand OtowrzUstawieniaDostepu => new RelayCommand(OtowrzUstawieniaDostepuExecute, CanOtowrzUstawieniaDostepuExecute);

        public bool CanOtowrzUstawieniaDostepuExecute()
        {
            return true;
        }
        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SkyLogisticUstawieniaKonta);
            var vm = new KontaSkyLogisticViewModel(this._bazaUstawien, _messageService);
            _windowService.ShowWindow(vm, "Sky Logistic - Konta");
            if (vm.CzyZapisany)
            {
                // Reloads only the account collection. `WybraneKonto` and `_api` keep their
                // current values until an account is chosen again through `WybranoKonto`.
                _ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaSkyLogistic>(RodzajUstawienia.SkyLogisticKonta);
                this.DostepneKonta = new ObservableCollection<KontoSkyLogistic>(_ustawienia.Konta);
            }
        }

        


        public ICommand PobierzListy => new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);
        bool CanPobierzListyExecute()
        {
            return this.WybraneKonto != null;
        }
        void PobierzListyExecute()
        {
            this.WyswietloneListy = new ObservableCollection<ListSkyLogistic>();

            // The two flags come from the filter text: `BezManifestu` gives (true, false),
            // `Wszystkie` gives (false, true), and any other value gives (false, false). The query
            // is also limited to the date range and `WybraneKonto.Id`.
            var listy = _historia.GetListy(0, Filtry.SkyLogisticWybranyFiltrPobierania == BezManifestu, Filtry.SkyLogisticWybranyFiltrPobierania == Wszystkie, DataOd, DataDo, WybraneKonto.Id);
            WyswietloneListy = listy.ToObservableCollection();

        }



        public ICommand WydrukWybranego => new RelayCommand<object>(WydrukWybranegoExecute, CanWydrukWybranegoExecute);
        bool CanWydrukWybranegoExecute(object typObj)
        {
            return this.WybranyList != null;
        }
        void WydrukWybranegoExecute(object typObj)
        {
            // `TryParse` overwrites `typ`. A command parameter naming a `TypListuSkyLogistic`
            // value prints that one type; a null or unmatched parameter prints every default type
            // from the settings.
            var typ = TypListuSkyLogistic.Etykieta;
            if (Enum.TryParse(typObj as string, out typ))
            {
                this.Wydruk(new List<ListSkyLogistic>() { this.WybranyList }, this.WybraneKonto, _ustWydruku, typ);
            }
            else
            {
                foreach (var typWydruku in _ustWydruku.DomyslnyTypWydruku)
                {
                    this.Wydruk(new List<ListSkyLogistic>() { this.WybranyList }, this.WybraneKonto, _ustWydruku, typWydruku);
                }

            }
        }
        public ICommand WydrukujListy => new RelayCommand(WydrukujListyExecute, () => true);
        void WydrukujListyExecute()
        {
            // Copes with a list that was never loaded, and takes only the rows ticked in the grid.
            var lp = (this.WyswietloneListy ?? new ObservableCollection<ListSkyLogistic>()).Where(x => x.Zaznaczony).ToList();
            if (lp.Any())
            {
                // Uses the overload without a type, so each ticked letter is printed in every
                // default type.
                this.Wydruk(lp, this.WybraneKonto, _ustWydruku);
            }
            else
            {
                _messageService.Show("Nie zaznaczono żadnych pozycji do wydruku", "Drukowanie LP", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

        }



        public ICommand UsunWybrany => new RelayCommand(UsunWybranyExecute, CanUsunWybranyExecute);
        public bool CanUsunWybranyExecute()
        {
            return this.WybranyList != null;
        }
        public void UsunWybranyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SkyLogisticUsuwanieListu);
            // `WybranyList` is read again after the dialogs, so it must stay the same row
            // throughout this method.
            var wiadomosc = $"Czy na pewno chcesz usunąć list {WybranyList.NumerListu}?";
            if (MessageBoxResult.Yes == _messageService.Show(wiadomosc, "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                // The letter is removed at the carrier first, by its operator package id. The
                // local history entry is removed only after that succeeds, or after the user
                // agrees in the second dialog.
                var odpowiedzUsunieciaListu = this._api.UsunList(this.WybranyList.IdPaczkiOperatora);
                if (odpowiedzUsunieciaListu)
                {
                    if (_usuwanieListu.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                    {
                        // The row leaves the grid only when the local removal returns true.
                        WyswietloneListy.Remove(WybranyList);
                    }
                }
                else
                {
                    if (_messageService.Show("Nie udało się usunąć listu z systemu Sky Logistic. Czy usunąć list z historia PP2?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        if (_usuwanieListu.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                        {
                            WyswietloneListy.Remove(WybranyList);
                        }
                    }
                }
            }
        }



        public ICommand DodajListReczny => new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute);
        public bool CanDodajListRecznyExecute()
        {
            return this.WybraneKonto != null;
        }
        public void DodajListRecznyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SkyLogisticDodawanieRecznego);
            // A manual letter is marked with manual source and manual export method. This method
            // does not add it to `WyswietloneListy`, so it appears only after the next download.
            var nowyList = new ListSkyLogistic()
            {
                Pms = Zrodlo.Reczny,
                MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Reczny,
            };

            // Passes the selected account along with all the services the save path needs,
            // including the dialogs, dictionaries and contractor search.
            SkyLogisticService.ZapiszList(nowyList, _dodanieListu, true, this.WybraneKonto, _windowService, _messageService, _slownikPaczek, _bazaUstawienPlikowych, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu);
        }

        public ICommand PrzygotujManifest => new RelayCommand(PrzygotujManifestExecute, () => this.WybraneKonto != null);
        public void PrzygotujManifestExecute()
        {
            if (this.WybraneKonto != null)
            {
                // Only ticked rows are sent. With none ticked, nothing happens and no message is
                // shown.
                var lp = this.WyswietloneListy.Where(x => x.Zaznaczony).ToList();
                if (lp.Any())
                {
                    var lpIds = lp.Select(x => x.IdPaczkiOperatora).ToList();
                    // One timestamp is taken before the call, so every letter in this manifest
                    // gets the same closure time.
                    var date = DateTime.Now;
                    // A single request covers all ticked packages. On success each letter stores
                    // the shipment id and number and gets status `WYSLANO`; then one notification
                    // is made with every letter id.
                    var odpowiedz = this._api.PobierzManifest(lpIds);
                    if (odpowiedz.CzySukces)
                    {
                        foreach (var item in lp)
                        {
                            this._historia.ZapiszDaneManifestu(item.ID, odpowiedz.IdWysylki, odpowiedz.NrWysylki);
                            this._zmianaStatusowNaZamkniety.SetStatusZamkniecia(item.ID, StatusAplikacji.WYSLANO.ToString(), date, odpowiedz.NrWysylki);
                        }
                        var listaId = lp.Select(x => x.ID).ToList();
                        _powiadomienia.DodajNowePrzygotowanieManifestu(listaId, AdminPrefs.Instance.GetIdZalogowanego());
                    }
                    else
                    {
                        // On failure the joined errors are shown, and no history or status is
                        // written.
                        _messageService.Show(Laczenie.ZlaczStringi(odpowiedz.Bledy, Environment.NewLine), "Przygotowanie wysyłki", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            }
        }

        #region private void Wydruk and UI

        /// <summary>
        /// Expands to one call per letter per default type. For example, 2 letters with 2 default
        /// types give 4 label fetches: letter 1 in both types, then letter 2 in both types.
        /// </summary>
        private void Wydruk(List<ListSkyLogistic> listaDoWydruku, KontoSkyLogistic konto, UstawieniaWydrukuSkyLogistic ustawienia)
        {

            foreach (var list in listaDoWydruku)
            {
                foreach (var typWydruku in ustawienia.DomyslnyTypWydruku)
                {
                    this.Wydruk(
                    new List<ListSkyLogistic>() { list },
                    konto,
                    ustawienia,
                    typWydruku);
                }

            }
        }
        /// <summary>
        /// Fetches one label per letter from the carrier and passes the file content to PDF
        /// printing with the print settings and the copy-saving options.
        /// </summary>
        private void Wydruk(List<ListSkyLogistic> listaDoWydruku, KontoSkyLogistic konto, UstawieniaWydrukuSkyLogistic ustawienia, TypListuSkyLogistic typ)
        {
            foreach (var item in listaDoWydruku)
            {
                var odpowiedzPliku = this._api.PobierzEtykiete(typ, item.NumerListu);
                if (odpowiedzPliku.Status is StatusPobraniaEtykiety.Pobrano)
                {
                    Drukowanie.WydrukujEtykietePdf(odpowiedzPliku.Plik.Zawartosc, item.NumerListu, ustawienia.WysylajEtykieteDoDrukarki,
                        ustawienia.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                        AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                }
                else
                {
                    // Throwing stops the loop, so later letters in this call are not printed.
                    // Called from the overload above, the remaining types and letters are skipped
                    // too. The request and response go with the exception.
                    throw new KomunikatZOpisemException("Wystąpiły błędy podczas wydruku listu: " + item.NumerListu +
                                                        Environment.NewLine +
                                                        Laczenie.ZlaczStringi(odpowiedzPliku.Bledy, Environment.NewLine),
                        odpowiedzPliku.Request, odpowiedzPliku.Response, null);
                }
            }
        }

        #endregion
    }
}
