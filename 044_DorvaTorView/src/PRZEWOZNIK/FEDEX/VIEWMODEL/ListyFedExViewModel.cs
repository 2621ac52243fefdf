/*
 * Backs the FedEx waybill list screen. The user picks a FedEx account, loads that account's stored
 * waybills from the history store for a date range and download filter, and runs label, DPP and
 * manifest actions on the highlighted row or the ticked rows. Account settings come from the
 * current profile and print settings come from a settings file, and both can be replaced through
 * modal dialogs opened from here. Choosing an account rebuilds the FedexApiService in _api, which
 * every remote call goes through: labels, DPP preparation, DPP numbers and DPP reprint. Results of
 * those calls are written back to the row objects and to the history store, and manifest
 * preparation also records a notification for the logged-in user.
 */
namespace DorvaTor.View.PRZEWOZNIK.FEDEX.VIEWMODEL
{
    using DevExpress.Xpf.Core;
    using DorvaTor.External.Fedex;
    using DorvaTor.Model;
    using DorvaTor.Model.COMON;
    using DorvaTor.Model.INTERFEJSY;
    using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
    using DorvaTor.Model.UZYTKOWNICY;
    using DorvaTor.Model.WYDRUKI;
    using DorvaTor.ModelSTD.COMMON;
    using DorvaTor.ModelSTD.COMON.ENUMS;
    using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
    using DorvaTor.ModelSTD.POWIADOMIENIA;
    using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
    using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
    using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
    using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
    using DorvaTor.View.COMMON;
    using DorvaTor.View.COMMON.BLEDY;
    using DorvaTor.View.PRZEWOZNIK.FEDEX.VIEW;
    using DorvaTor.ModelSTD.ROZSZEZENIA;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
    using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
    using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
    using DorvaTor.ModelSTD.UTILS;
    using DorvaTor.ModelSTD.WYJATKI;

    /// <summary>
    /// _historia, Filtry, DataOd, DataDo and the filter names Wszystkie, BezManifestu and
    /// BezStatusu are not declared here and come from ListyViewModelBase.
    /// </summary>
    public class ListyFedExViewModel : PRZEWOZNIK.COMON.VIEW.ListyViewModelBase
    {
        /// <summary>
        /// Account list of the current profile, reloaded from the profile only when the account
        /// dialog reports a save.
        /// </summary>
        private UstawieniaFedEx _ustawienia;
        /// <summary>
        /// Print settings read by every label and DPP print. They are loaded from the
        /// UstawieniaWydruku file and replaced in memory when the print settings dialog is saved.
        /// </summary>
        private UstawieniaWydruku _ustawieniaWydruku;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IHistoriaSlownikPaczek _sloPaczek;
        /// <summary>
        /// Client built by WybranoKontoExecute from the account it sees at that moment. Every
        /// remote call in this class uses it.
        /// </summary>
        private FedexApiService _api;
        private readonly IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private readonly IZapisywanieDanychListu _zapisywarkaDanychListu;
        private readonly IPowiadomieniaService _powiadomienia;
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajow;
        /// <summary>
        /// Sets only the empty defaults from Inicjalizacja, so no services, settings or API client
        /// exist on an instance built this way.
        /// </summary>
        public ListyFedExViewModel()
        {
            this.Inicjalizacja();
        }

        public ListyFedExViewModel(Model.HISTORIA.Historia historia, FiltryAplikacji filtry, IWindowService windowService, IMessageBoxService messageService, IHistoriaSlownikPaczek sloPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarkaDanychListu, IPowiadomieniaService powiadomienia, IBazaUstawienPlikowych bazaUstawienPlikowych, MapowanieRodzajuOpakowaniaService mapowanieRodzajow)
        {
            // Defaults come first, so every collection is non-null before the injected services
            // and loaded settings overwrite them.
            this.Inicjalizacja();
            this._historia = historia;
            this.Filtry = filtry;
            this._windowService = windowService;
            this._messageService = messageService;
            this._sloPaczek = sloPaczek;
            this._wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            this._zapisywarkaDanychListu = zapisywarkaDanychListu;
            this._powiadomienia = powiadomienia;
            this._bazaUstawienPlikowych = bazaUstawienPlikowych;
            this._mapowanieRodzajow = mapowanieRodzajow;

            // The default account, if any, becomes WybraneKonto. WybranoKontoExecute is then
            // called directly, so _api exists even when no account is marked default, in which
            // case it is built from an empty KontoFedEx.
            this._ustawienia = this._historia.PobierzUstawienieAktualnegoProfilu<UstawieniaFedEx>(RodzajUstawienia.FedExKonta);
            this.DostepneKonta = this._ustawienia.Konta.ToObservableCollection();
            this.WybraneKonto = this.DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            this.WybranoKontoExecute();

            // The three filter names offered for downloading; PobierzListyExecute compares the
            // chosen value against these same names.
            this.FiltrPobierania = new ObservableCollection<string>(new[] { Wszystkie, BezManifestu, BezStatusu });

            this._ustawieniaWydruku = this._bazaUstawienPlikowych.ZPliku<UstawieniaWydruku>(UstawieniaWydruku.NAZWA_PLIKU);
            // Date filters are set up after the print settings load, and the date filter stored in
            // Filtry is then passed to ZmienUstawienieDatyExecute.
            this.PrzypiszWszystkieFiltryDat();
            this.ZmienUstawienieDatyExecute(this.Filtry.FedExWybranyFiltrDaty);
        }

        private void Inicjalizacja()
        {
            this.Filtry = new FiltryAplikacji();
            this.FiltrPobierania = new ObservableCollection<string>();
            // Default range starts 30 days before midnight today and ends at midnight today.
            this.DataOd = DateTime.Today.AddDays(-30);
            this.DataDo = DateTime.Today;
            this.WyswietloneListy = new ObservableCollection<RekordListuFedEx>();
            this.DostepneKonta = new ObservableCollection<KontoFedEx>();
        }

        private ObservableCollection<KontoFedEx> _dostepneKonta;
        public ObservableCollection<KontoFedEx> DostepneKonta
        {
            get => this._dostepneKonta;
            set
            {
                // Replacing the account list also raises a change for OtowrzUstawieniaDostepu so
                // controls bound to that command read it again.
                if (Equals(this._dostepneKonta, value))
                {
                    return;
                }

                this._dostepneKonta = value;
                this.OnPropertyChanged(nameof(this.OtowrzUstawieniaDostepu));
                this.OnPropertyChanged(nameof(this.DostepneKonta));
            }
        }

        private KontoFedEx _wybraneKonto;
        public KontoFedEx WybraneKonto
        {
            get => this._wybraneKonto;
            set
            {
                if (Equals(this._wybraneKonto, value))
                {
                    return;
                }

                // Every command property returns a new RelayCommand on each read. Raising
                // PropertyChanged for them makes bound controls fetch a fresh command and evaluate
                // its CanExecute against the new account. This setter does not rebuild _api; only
                // WybranoKontoExecute does.
                this._wybraneKonto = value;
                this.OnPropertyChanged(nameof(this.WybranoKonto));
                this.OnPropertyChanged(nameof(this.PobierzListy));
                this.OnPropertyChanged(nameof(this.DrukujListy));
                this.OnPropertyChanged(nameof(this.WydrukWybranegoListu));
                this.OnPropertyChanged(nameof(this.PrzygotujManifest));
                this.OnPropertyChanged(nameof(this.PobierzNumeryDpp));
                this.OnPropertyChanged(nameof(this.WydrukuPonownieDpp));
                this.OnPropertyChanged(nameof(this.OtowrzUstawieniaDostepu));
                this.OnPropertyChanged(nameof(this.UsunList));
                this.OnPropertyChanged(nameof(this.DodajListReczny));
                this.OnPropertyChanged(nameof(this.WybraneKonto));
            }
        }

        private ObservableCollection<RekordListuFedEx> _listy;
        public ObservableCollection<RekordListuFedEx> WyswietloneListy
        {
            get => this._listy;
            set
            {
                if (Equals(this._listy, value))
                {
                    return;
                }

                // Assigning a new collection refreshes the commands that act on ticked rows.
                this._listy = value;
                this.OnPropertyChanged(nameof(this.DrukujListy));
                this.OnPropertyChanged(nameof(this.PrzygotujManifest));
                this.OnPropertyChanged(nameof(this.PobierzNumeryDpp));
                this.OnPropertyChanged(nameof(this.UsunList));
                this.OnPropertyChanged(nameof(this.WyswietloneListy));
            }
        }

        private RekordListuFedEx _wybranyList;
        public RekordListuFedEx WybranyList
        {
            get => this._wybranyList;
            set
            {
                if (Equals(this._wybranyList, value))
                {
                    return;
                }

                // Refreshes the commands that act on the highlighted row, including the DPP
                // reprint check on its NumerZamkniecia.
                this._wybranyList = value;
                this.OnPropertyChanged(nameof(this.WydrukWybranegoListu));
                this.OnPropertyChanged(nameof(this.WydrukuPonownieDpp));
                this.OnPropertyChanged(nameof(this.UsunList));
                this.OnPropertyChanged(nameof(this.WybranyList));
            }
        }

        public ICommand WybranoKonto
        {
            get
            {
                return new RelayCommand(this.WybranoKontoExecute, this.CanWybranoKontoExecute);
            }
        }

        public bool CanWybranoKontoExecute()
        {
            return WybraneKonto != null;
        }

        public void WybranoKontoExecute()
        {
            // Clears the shown rows and the highlighted row, so rows loaded for a previous account
            // are not acted on through the new client.
            this.WyswietloneListy = new ObservableCollection<RekordListuFedEx>();
            this.WybranyList = null;
            // Without an account the client is still built, from an empty KontoFedEx, so _api is
            // non-null after this runs.
            if(WybraneKonto != null)
                this._api = new FedexApiService(this.WybraneKonto);
            else
                this._api = new FedexApiService(new KontoFedEx());

        }

        public ICommand PobierzListy
        {
            get
            {
                return new RelayCommand(this.PobierzListyExecute, this.CanPobierzListyExecute);
            }
        }

        public bool CanPobierzListyExecute()
        {
            // Needs an account and a non-blank download filter choice stored in Filtry.
            return WybraneKonto != null && !string.IsNullOrWhiteSpace(this.Filtry.FedExWybranyFiltrPobierania);
        }

        public void PobierzListyExecute()
        {
            // The account check is repeated because the method is public and can be called without
            // going through CanExecute. The exception carries a message meant for the user.
            if (this.WybraneKonto == null)
            {
                throw new KomunikatException("Należy najpierw wybrać konto");
            }
            var listy = new List<RekordListuFedEx>();
            // Each filter maps to one flag pair for GetListyFedEx: Wszystkie passes both flags
            // false, BezManifestu sets the first and BezStatusu sets the second. A value matching
            // none of them leaves the list empty, which clears the grid.
            if (this.Filtry.FedExWybranyFiltrPobierania == Wszystkie)
            {
                listy = this._historia.GetListyFedEx(0, false, false, this.DataOd, this.DataDo, this.WybraneKonto.Id);
            }
            else if (this.Filtry.FedExWybranyFiltrPobierania == BezManifestu)
            {
                listy = this._historia.GetListyFedEx(0, true, false, this.DataOd, this.DataDo, this.WybraneKonto.Id);
            }
            else if (this.Filtry.FedExWybranyFiltrPobierania == BezStatusu)
            {
                listy = this._historia.GetListyFedEx(0, false, true, this.DataOd, this.DataDo, this.WybraneKonto.Id);
            }

            // A new collection instance makes the setter fire and dependent commands refresh.
            // WybranyList is not reset here.
            this.WyswietloneListy = new ObservableCollection<RekordListuFedEx>(listy);
        }

        public ICommand DrukujListy
        {
            get
            {
                return new RelayCommand(this.DrukujListyExecute, () => this.WybraneKonto != null);
            }
        }

        public void DrukujListyExecute()
        {
            // Works on ticked rows (Zaznaczony), not on WybranyList. Labels are fetched and
            // printed one after another, and a failed fetch shows its own message while the loop
            // carries on with the rest.
            var zaznaczone = this.WyswietloneListy.Where(lp => lp.Zaznaczony).ToList();
            if (zaznaczone.Any())
            {
                foreach (var z in zaznaczone)
                {
                    this.DrukujEtykiety(z);
                }
            }
            else
            {
                this._messageService.Show("Najpierw zaznacz listy do wydruku", "Wydruk", MessageBoxButton.OK, MessageBoxImage.Hand);

            }
        }

        public ICommand WydrukWybranegoListu
        {
            get
            {
                return new RelayCommand(this.WydrukWybranegoListuExecute, this.CanWydrukWybranegoListuExecute);
            }
        }

        public bool CanWydrukWybranegoListuExecute()
        {
            return this.WybraneKonto != null && this.WybranyList != null;
        }

        public void WydrukWybranegoListuExecute()
        {
            this.DrukujEtykiety(this.WybranyList);
        }

        public ICommand PrzygotujManifest
        {
            get
            {
                return new RelayCommand(this.PrzygotujManifestExecute, this.CanPrzygotujManifestExecute);
            }
        }

        public bool CanPrzygotujManifestExecute()
        {
            return WybraneKonto != null;
        }

        public void PrzygotujManifestExecute()
        {
            // Every ticked row takes part. NumerZewnetrzny only decides whether a confirmation is
            // asked first.
            var zaznaczone = WyswietloneListy.Where(lp => lp.Zaznaczony).ToList();
            var wykonano = false;
            var zPrzyklejonymNumerem = zaznaczone.Where(z => !string.IsNullOrWhiteSpace(z.NumerZewnetrzny)).ToList();

            // If any ticked row has NumerZewnetrzny, the user must confirm. Cancel leaves wykonano
            // false, so nothing is sent, synchronised or notified.
            if(zPrzyklejonymNumerem != null && zPrzyklejonymNumerem.Any())
            {
                if (DXMessageBox.Show(null, "Listy z numerem nadania zostaną zingronowane", "Przygotowanie DPP", MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.None, MessageBoxOptions.None, FloatingMode.Adorner) == MessageBoxResult.OK)
                    wykonano = this.PrzygotujWydrukDpp(WybraneKonto, zaznaczone);
            }
            else
            {
                wykonano = this.PrzygotujWydrukDpp(WybraneKonto, zaznaczone);
            }
                        
            // Runs only after a DPP document was produced. DPP numbers are then pulled for all
            // ticked rows, including those PrzygotujWydrukDpp did not send, and the notification
            // lists the IDs of every ticked row.
            if(wykonano)
            {
                SynchronizujNumeryDpp(zaznaczone, this.WybraneKonto.KluczApi);
                var idDodanych = zaznaczone.Select(x => x.ID).ToList();
                this._powiadomienia.DodajNowePrzygotowanieManifestu(idDodanych, AdminPrefs.Instance.GetIdZalogowanego());
            }
        }

        private bool PrzygotujWydrukDpp(KontoFedEx konto, List<RekordListuFedEx> zaznaczone)
        {
            var przygotowano = false;
            // Only rows without a NumerZamkniecia are sent, by NumerListu. For example, ticking
            // three rows of which one already has a closing number sends two numbers.
            var numeryBezNadania = zaznaczone.Where(z => string.IsNullOrWhiteSpace(z.NumerZamkniecia)).Select(z => z.NumerListu).ToList();
            try
            {
                // An exception from the API call or the printing is shown to the user and gives a
                // false result, so the caller skips synchronisation. A null buffer also gives
                // false, but without a message.
                var bufferDPP = this._api.PrzygotujDPP(numeryBezNadania);
                if (bufferDPP != null)
                {
                    var fileNameDPP = "fedex_dpp_" + DateTime.Now.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("hhmmss");
                    // The print settings choose the DPP printer and whether the document is sent
                    // to it; one copy is requested.
                    Drukowanie.WydrukujDpp(bufferDPP, fileNameDPP, this._ustawieniaWydruku.WysylajDppNaDrukarke, this._ustawieniaWydruku.DrukarkaDpp, 1, AdminPrefs.Instance.ProgramDoWydruku);
                    przygotowano = true;
                }
            }
            catch (Exception e)
            {
                WyswietlenieBleduService.Wyswietl(e);
            }
            return przygotowano;
        }

        public ICommand PobierzNumeryDpp
        {
            get { return new RelayCommand(this.PobierzNumeryDppExecute, this.CanPobierzNumeryDppExecute); }
        }

        private bool CanPobierzNumeryDppExecute()
        {
            return this.WybraneKonto != null;
        }

        public void PobierzNumeryDppExecute()
        {
            // Unlike manifest preparation, this only refreshes numbers and reports how many of the
            // ticked rows changed.
            var doZaktualizowania = this.WyswietloneListy.Where(z => z.Zaznaczony).ToList();
            if (doZaktualizowania != null && doZaktualizowania.Any())
            {
                var zaktualizowano = SynchronizujNumeryDpp(doZaktualizowania, this.WybraneKonto.KluczApi);
                DXMessageBox.Show($"Zaktualizowano {zaktualizowano} z {doZaktualizowania.Count} pozycji", "Pobieranie numeru DPP", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                DXMessageBox.Show("Zaznacz listy do któych ma być pobrany numer DPP", "Pobieranie numeru DPP", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }
        private int SynchronizujNumeryDpp(List<RekordListuFedEx> listy, string kluczApi)
        {
            // Counts rows whose DPP number from the API differs from the stored NumerZamkniecia.
            // For example, three ticked rows where one already matches returns 2. Each changed
            // number is written to the row and to the history store.
            var zaktualizowano = 0;
            foreach (var list in listy)
            {
                var pobranyDPP = this._api.PobierzNumerDokumentu(list.NumerListu);
                if (pobranyDPP != list.NumerZamkniecia)
                {
                    zaktualizowano++;
                    list.SetZamkniecie(pobranyDPP, DateTime.Now);
                    // NumerZamkniecia is read after SetZamkniecie has been applied to the row, and
                    // the history entry gets status PP_PMA with the current time.
                    this._historia.SetStatusZamkniecia(list.ID, ModelSTD.COMON.ENUMS.StatusAplikacji.PP_PMA.ToString(), DateTime.Now, list.NumerZamkniecia);
                }
            }

            return zaktualizowano;
        }

        public ICommand WydrukuPonownieDpp
        {
            get { return new RelayCommand(this.WydrukuPonownieDppExecute, this.CanWydrukuPonownieDppExecute); }
        }

        private bool CanWydrukuPonownieDppExecute()
        {
            // Reprint needs a highlighted row that already has a closing number, because that
            // number is what PobierzDPP fetches.
            return this.WybraneKonto != null && this.WybranyList != null && !string.IsNullOrWhiteSpace(this.WybranyList.NumerZamkniecia);
        }

        public void WydrukuPonownieDppExecute()
        {
            // Unlike PrzygotujWydrukDpp there is no try/catch here, so API errors leave this
            // method. A null buffer is skipped without a message.
            var bufferDPP = this._api.PobierzDPP(this.WybranyList.NumerZamkniecia);
            if (bufferDPP != null)
            {
                var fileNameDPP = "fedex_dpp_" + DateTime.Now.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("hhmmss");
                Drukowanie.WydrukujDpp(bufferDPP, fileNameDPP, this._ustawieniaWydruku.WysylajDppNaDrukarke, this._ustawieniaWydruku.DrukarkaDpp, 1, AdminPrefs.Instance.ProgramDoWydruku);
            }
        }

        public ICommand OtworzUstawieniaWydruku
        {
            get { return new RelayCommand(this.OtworzUstawieniaWydrukuExecute, this.CanOtworzUstawieniaWydrukuExecute); }
        }

        public bool CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }

        public void OtworzUstawieniaWydrukuExecute()
        {
            // Permission is checked before the dialog is created.
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.FedExUstawieniaWydruku);

            var viewModel = new UstawieniaWydrukuViewModel(this._bazaUstawienPlikowych);
            var ustawieniaView = new UstawieniaWydrukuView(viewModel);
            ustawieniaView.ShowDialog();

            // Only a saved dialog replaces the in-memory settings; otherwise the current ones stay
            // in use.
            if (viewModel.CzyZapisany)
            {
                this._ustawieniaWydruku = viewModel.Ustawienia;
            }
        }

        public ICommand OtowrzUstawieniaDostepu
        {
            get { return new RelayCommand(this.OtowrzUstawieniaDostepuExecute, this.CanOtowrzUstawieniaDostepuExecute); }
        }

        public bool CanOtowrzUstawieniaDostepuExecute()
        {
            return true;
        }

        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.FedExUstawieniaKonta);
            var viewModel = new KontaFedExViewModel(this._historia);
            var kontaFedExView = new KontaFedExView(viewModel);
            kontaFedExView.ShowDialog();
            // Settings are reloaded from the profile only on save, but the account collection
            // below is rebuilt either way.
            if (viewModel.CzyZapisany)
            {
                this._ustawienia = this._historia.PobierzUstawienieAktualnegoProfilu<UstawieniaFedEx>(RodzajUstawienia.FedExKonta);
            }

            this.DostepneKonta = this._ustawienia.Konta.ToObservableCollection();

            // The rebuilt collection holds the loaded account objects, so the previous choice is
            // found again by Id. If that account is gone the result is null, and when nothing was
            // chosen before, the default account is taken.
            this.WybraneKonto =
                this.WybraneKonto != null ? this.DostepneKonta.FirstOrDefault(x => x.Id == this.WybraneKonto.Id) : this.DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
        }

        public ICommand UsunList
        {
            get { return new RelayCommand(this.UsunListExecute, this.CanUsunListExecute); }
        }

        private bool CanUsunListExecute()
        {
            return this.WybraneKonto != null && this.WybranyList != null;
        }

        public void UsunListExecute()
        {
            // Permission is checked before asking. UsunList is not called after a No, and the row
            // leaves the grid only when the user confirms and UsunList reports success.
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.FedExUsuwanieListu);

            var potwierdzone = MessageBoxResult.Yes == DXMessageBox.Show($"Czy na pewno chcesz usunąć list {this.WybranyList.NumerListu}?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (potwierdzone && this._historia.UsunList(this.WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
            {
                this.WyswietloneListy.Remove(this.WybranyList);
            }
        }

        public ICommand DodajListReczny
        {
            get { return new RelayCommand(this.DodajListRecznyExecute, this.CanDodajListRecznyExecute); }
        }

        public bool CanDodajListRecznyExecute()
        {
            return this.WybraneKonto != null;
        }

        public void DodajListRecznyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.FedExDodanieRecznego);

            DaneZrodla.Reczne();
            // A blank domestic shipment paid in cash, with no parcels. The sender, courier number
            // and sender signature are taken from the chosen account.
            var noweDane = new RekordListuFedEx()
            {
                DataNadania = DateTime.Now,
                MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.FedEx,
                Nadawca = new RekordNadawcyFedEx(WybraneKonto.DaneNadawcy),
                FormaPlatnosci = FormaPlatnosci.Gotowka,
                NumerKuriera = this.WybraneKonto.NumerKuriera,
                PodpisNadawcy = this.WybraneKonto.DaneNadawcy.PodpisNadawcy,
                RodzajPrzesylki = RodzajPrzesylki.Krajowa,
                Odbiorca = new RekordOdbiorcyFedEx(),
                Paczki = new List<RekordPaczkiFedEx>(),
                Uslugi = new Uslugi(),
                Platnik = new RekordPlatnikaFedEx(string.Empty, string.Empty),
            };
            // After construction the account also supplies the Pobranie account number and the
            // payer type. The empty Platnik placeholder stays unless the account pays through a
            // third party, in which case the account's TrzeciPlatnik replaces it.
            noweDane.ZapiszDaneRecznego(this.WybraneKonto);
            noweDane.Uslugi.Pobranie.NumerKonta = this.WybraneKonto.NumerKontaBankowego;
            noweDane.Placi = this.WybraneKonto.Placi;
            if (this.WybraneKonto.Placi == RodzajPlatnika.Trzeci)
                noweDane.Platnik = this.WybraneKonto.TrzeciPlatnik;

            // The record goes to FedExEksportService with the flag true and every service this
            // view model holds. The new row is not added to WyswietloneListy here.
            FedExEksportService.EksportujList(noweDane, this._ustawieniaWydruku, true, this._historia, this.WybraneKonto, this._sloPaczek, this._windowService, this._messageService, this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu);
        }

        private void DrukujEtykiety(RekordListuFedEx zaznaczony)
        {
            // Fetches the label in the format set in the print settings. Only status Pobrano
            // prints, passing the copy path, copy mode and print program from AdminPrefs.
            var statusZapytania = this._api.PobierzWydruk(zaznaczony.NumerListu, this._ustawieniaWydruku.Format);
            if (statusZapytania.Status == StatusPobraniaEtykiety.Pobrano)
            {
                Drukowanie.WydrukujEtykietePdf(statusZapytania.Plik.Zawartosc,
                    zaznaczony.NumerListu,
                    this._ustawieniaWydruku.WysylajEtykieteNaDrukarke,
                    this._ustawieniaWydruku.DrukarkaLp,
                    AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                    AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                    AdminPrefs.Instance.ProgramDoWydruku);
            }
            else
            {
                // Any other status joins the returned error texts, one per line, into a single
                // message.
                this._messageService.Show(@"Przy wydruku etykiet wystąpiły błędy:" + Environment.NewLine + statusZapytania.Bledy.ZlaczStringi(Environment.NewLine), "Wydruk etykiet", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }
    }
}
