/*
 * Shows the current FedEx shipping labels for one selected FedEx account and acts on them. The
 * constructor loads the profile's FedEx settings, picks the default account and builds a
 * FedexApiService for it. The commands then work on that account and on the ticked rows of
 * WyswietloneListy. Lists are read from _historia by date range, account and download filter,
 * while labels and DPP documents come from _api and go to Drukowanie with the print settings in
 * _ustawieniaWydruku. DPP numbers from the API are written back to each row and to _historia, and
 * the account and print settings dialogs refresh the cached state when saved.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.External.Fedex;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FEDEX;
using DorvaTor.Model.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.UtilsSTD;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON.VIEW;
using DorvaTor.View.PRZEWOZNIK.FEDEX.VIEW;
using DevExpress.Xpf.Core;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.VIEWMODEL
{
    public class ListyAktualneViewModel : ListyViewModelBase
    {
        #region Pola

        /// <summary>
        /// FedEx settings of the current profile; its Konta feed DostepneKonta and are reloaded
        /// only after the accounts dialog reports a save.
        /// </summary>
        private UstawieniaFedEx _ustawienia;
        /// <summary>
        /// Print settings read once in the constructor and replaced only when the print settings
        /// dialog is saved; every label and DPP print reads printers and formats from here.
        /// </summary>
        private UstawieniaWydruku _ustawieniaWydruku;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IHistoriaSlownikPaczek _sloPaczek;
        /// <summary>
        /// API client bound to one account; WybranoKontoExecute rebuilds it, and all label, DPP and
        /// document number calls go through it.
        /// </summary>
        private FedexApiService _api;
        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private IZapisywanieDanychListu _zapisywarkaDanychListu;
        private IPowiadomieniaService _powiadomienia;

        #region KontoFedEx

        private ObservableCollection<KontoFedEx> _dostepneKonta;
        private KontoFedEx _wybraneKonto;

        #endregion

        #region RekordListuFedEx

        private ObservableCollection<RekordListuFedEx> _wyswietloneListy;
        private RekordListuFedEx _wybranyList;

        #endregion

        #endregion

        #region Konstruktory

        /// <summary>
        /// Only sets the defaults from Inicjalizacja: no services, settings, account or API client
        /// are assigned.
        /// </summary>
        public ListyAktualneViewModel()
        {
            Inicjalizacja();
        }

        public ListyAktualneViewModel(Historia historia, FiltryAplikacji filtry, IWindowService windowService, IMessageBoxService messageService, IHistoriaSlownikPaczek sloPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarkaDanychListu, IPowiadomieniaService powiadomienia)
        {
            Inicjalizacja();
            this._historia = historia;
            this.Filtry = filtry;
            this._windowService = windowService;
            this._messageService = messageService;
            this._sloPaczek = sloPaczek;
            this._wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            this._zapisywarkaDanychListu = zapisywarkaDanychListu;
            this._powiadomienia = powiadomienia;
            // The settings must be loaded before the next line, because the account list is built
            // from _ustawienia.Konta.
            this._ustawienia = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaFedEx>(RodzajUstawienia.FedEx);

            this.DostepneKonta = _ustawienia.Konta.ToObservableCollection();
            // Picks the account flagged CzyDomyslne, or null if none is flagged, and then builds
            // _api for that choice.
            this.WybraneKonto = this.DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            WybranoKontoExecute();

            // Wszystkie, BezManifestu and BezStatusu are the only values PobierzListyExecute maps
            // to a query.
            this.FiltrPobierania = new ObservableCollection<string>(new List<string>() { Wszystkie, BezManifestu, BezStatusu });
            this._ustawieniaWydruku = UstawieniaWydruku.Odczytaj();


            PrzypiszWszystkieFiltryDat();
            // The date filter stored in Filtry is applied after the filters are assigned, so it
            // can override the 30-day default from Inicjalizacja.
            ZmienUstawienieDatyExecute(this.Filtry.FedExWybranyFiltrDaty);
        }

        /// <summary>
        /// Gives every collection a non-null starting value and a date window of the last 30 days
        /// ending today, before any dependency is set.
        /// </summary>
        private void Inicjalizacja()
        {
            Filtry = new FiltryAplikacji();
            FiltrPobierania = new ObservableCollection<string>();
            DataOd = DateTime.Today.AddDays(-30);
            DataDo = DateTime.Today;
            WyswietloneListy = new ObservableCollection<RekordListuFedEx>();
            DostepneKonta = new ObservableCollection<KontoFedEx>();
        }
        #endregion
        #region Wlasnosci

        public ObservableCollection<KontoFedEx> DostepneKonta
        {
            get => _dostepneKonta;
            set
            {
                // An equal value returns early, so no notifications are raised.
                if (Equals(_dostepneKonta, value))
                    return;

                _dostepneKonta = value;
                // The accounts dialog command is passed to SetProperty together with the list it
                // edits.
                SetProperty(() => this.OtowrzUstawieniaDostepu);
                SetProperty(() => this.DostepneKonta);
            }
        }
        public KontoFedEx WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                if (Equals(_wybraneKonto, value))
                    return;

                // The setter does not rebuild _api; that happens only in WybranoKontoExecute. The
                // command properties that read the account are passed to SetProperty before the
                // property itself.
                _wybraneKonto = value;
                SetProperty(() => this.WybranoKonto);
                SetProperty(() => this.PobierzListy);
                SetProperty(() => this.PrzygotujManifest);
                SetProperty(() => this.PobierzNumeryDpp);
                SetProperty(() => this.OtowrzUstawieniaDostepu);
                SetProperty(() => this.DodajListReczny);
                SetProperty(() => this.WybraneKonto);
            }
        }

        public ObservableCollection<RekordListuFedEx> WyswietloneListy
        {
            get => _wyswietloneListy;
            set 
            {
                if (object.Equals(_wyswietloneListy, value)) return;

                _wyswietloneListy = value;
                // Each command that reads the displayed rows is passed to SetProperty, because
                // every getter creates a new RelayCommand.
                SetProperty(() => this.DrukujListy);
                SetProperty(() => this.PrzygotujManifest);
                SetProperty(() => this.PobierzNumeryDpp);
                SetProperty(() => this.UsunList);
                SetProperty(() => this.WyswietloneListy);
            }
        }
        public RekordListuFedEx WybranyList
        {
            get => _wybranyList;
            set 
            {
                if (object.Equals(_wybranyList, value)) return;

                _wybranyList = value;
                // The single-row commands whose can-execute checks read WybranyList are passed to
                // SetProperty.
                SetProperty(() => this.WydrukWybranegoListu);
                SetProperty(() => this.WydrukuPonownieDpp);
                SetProperty(() => this.UsunList);
                SetProperty(() => this.WybranyList);
            }
        }
        #endregion
        #region ICommand

        /// <summary>
        /// A new RelayCommand is built on every read of the property, as with all the commands
        /// below.
        /// </summary>
        public ICommand WybranoKonto { get { return new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute); } }
        public bool CanWybranoKontoExecute()
        {
            return WybraneKonto != null;
        }
        public void WybranoKontoExecute()
        {
            // Rows from the previous account are cleared so they cannot be printed or manifested
            // with the new account's client.
            this.WyswietloneListy = new ObservableCollection<RekordListuFedEx>();
            if (WybraneKonto != null)
            {
                _api = new FedexApiService(this.WybraneKonto);
            }
            else
            {
                // With no account, a blank KontoFedEx still gives a client, so _api is not null
                // once this method has run.
                _api = new FedexApiService(new KontoFedEx());
            }
        }


        public ICommand PobierzListy { get { return new RelayCommand(PobierzListyExecute, CanPobierzListyExecute); } }
        public bool CanPobierzListyExecute()
        {
            return !String.IsNullOrWhiteSpace(this.Filtry.FedExWybranyFiltrPobierania);
        }
        public void PobierzListyExecute()
        {
            if (this.WybraneKonto is null)
            {
                // KomunikatException carries a message for the user; nothing is queried without an
                // account.
                throw new KomunikatException("Należy najpierw wybrać konto");
            }

            List<RekordListuFedEx> listy = new List<RekordListuFedEx>();

            // The filter maps to the two flags of GetListyFedEx: Wszystkie gives (false, false),
            // BezManifestu gives (true, false) and BezStatusu gives (false, true). Any other value
            // leaves the list empty and clears the view.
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

            this.WyswietloneListy = new ObservableCollection<RekordListuFedEx>(listy);
        }

        public ICommand DrukujListy { get { return new RelayCommand(DrukujListyExecute, () => true); } }
        public void DrukujListyExecute()
        {
            // Ticked rows are printed one by one in display order; one label failing shows its own
            // message and the loop carries on.
            var zaznaczone = this.WyswietloneListy.Where(lp => lp.Zaznaczony).ToList();
            if (zaznaczone.Any())
            {
                foreach (var list in zaznaczone)
                {
                    DrukujEtykiety(list);
                }
            }
            else
            {
                _messageService.Show("Najpierw zaznacz listy do wydruku", "Wydruk", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public ICommand WydrukWybranegoListu { get { return new RelayCommand(WydrukWybranegoListuExecute, CanWydrukWybranegoListuExecute); } }
        public bool CanWydrukWybranegoListuExecute()
        {
            return this.WybranyList != null;
        }
        public void WydrukWybranegoListuExecute()
        {
            DrukujEtykiety(this.WybranyList);
        }

        public ICommand PrzygotujManifest { get { return new RelayCommand(PrzygotujManifestExecute, CanPrzygotujManifestExecute); } }
        public bool CanPrzygotujManifestExecute()
        {
            return true;
        }
        public void PrzygotujManifestExecute()
        {
            var zaznaczone = this.WyswietloneListy.Where(lp => lp.Zaznaczony).ToList();
            var sukces = false;

            // bezDpp holds ticked rows that already have a NumerZewnetrzny; if there are any, the
            // user must confirm with OK, and Cancel leaves sukces false so nothing is synced or
            // notified.
            var bezDpp = zaznaczone.Where(z => !string.IsNullOrWhiteSpace(z.NumerZewnetrzny)).ToList();
            if (bezDpp != null && bezDpp.Any())
            {
                if (DXMessageBox.Show(null, "Listy z numerem nadania zostaną zingronowane", "Przygotowanie DPP", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    sukces = PrzygotujWydrukDpp(this.WybraneKonto, zaznaczone);
                }
            }
            else
            {
                // With nothing ticked, this still calls the API with an empty number list.
                sukces = PrzygotujWydrukDpp(this.WybraneKonto, zaznaczone);
            }

            if (sukces)
            {
                // DPP numbers are fetched only after the API has returned a DPP file, so rows
                // receive the closing number just assigned.
                SynchronizujNumeryDpp(zaznaczone, this.WybraneKonto.KluczApi);

                // Every ticked label goes into the notification, as every one was printed and
                // synced above.
                var idListow = zaznaczone.Select(x => x.ID).ToList();
                _powiadomienia.DodajNowePrzygotowanieManifestu(idListow, AdminPrefs.Instance.GetIdZalogowanego());
            }
        }
        private bool PrzygotujWydrukDpp(KontoFedEx konto, List<RekordListuFedEx> zaznaczone)
        {
            var wynik = false;

            // Rows that already have a NumerZamkniecia are left out, so only unclosed labels are
            // sent to PrzygotujDPP.
            var zaznaczoneNumery = zaznaczone.Where(z => string.IsNullOrWhiteSpace(z.NumerZamkniecia)).Select(z => z.NumerListu).ToList();
            var plikPdf = _api.PrzygotujDPP(zaznaczoneNumery);
            if (plikPdf != null)
            {
                // The file name uses hh, the 12-hour hour, so a document made at 14:05:09 gets the
                // time part 020509.
                var nazwa = "fedex_dpp_" + DateTime.Now.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("hhmmss");
                Drukowanie.WydrukujDpp(plikPdf, nazwa, this._ustawieniaWydruku.WysylajDppNaDrukarke, this._ustawieniaWydruku.DrukarkaDpp, 1, AdminPrefs.Instance.ProgramDoWydruku);

                // Success means only that the API returned a file; the outcome of the print call
                // is not checked.
                wynik = true;
            }

            return wynik;
        }

        public ICommand PobierzNumeryDpp { get { return new RelayCommand(PobierzNumeryDppExecute, CanPobierzNumeryDppExecute); } }
        public bool CanPobierzNumeryDppExecute()
        {
            return true;
        }
        public void PobierzNumeryDppExecute()
        {
            if (this.WybraneKonto is null)
            {
                throw new KomunikatException("Należy najpierw wybrać konto");
            }

            var zaznaczone = this.WyswietloneListy.Where(z => z.Zaznaczony).ToList();
            if (zaznaczone != null && zaznaczone.Any())
            {
                // The count covers only rows whose number changed; with 5 ticked and 2 changed the
                // message reads "Zaktualizowano 2 z 5 pozycji".
                var ilosc = SynchronizujNumeryDpp(zaznaczone, this.WybraneKonto.KluczApi);
                DevExpress.Xpf.Core.DXMessageBox.Show(String.Format("Zaktualizowano {0} z {1} pozycji", ilosc, zaznaczone.Count), "Pobieranie numeru DPP", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                DevExpress.Xpf.Core.DXMessageBox.Show("Zaznacz listy do któych ma być pobrany numer DPP", "Pobieranie numeru DPP", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }
        private int SynchronizujNumeryDpp(List<RekordListuFedEx> listy, string kluczApi)
        {
            int ilosc = 0;
            foreach (var list in listy)
            {
                // One API call per row, made in sequence.
                var numer = _api.PobierzNumerDokumentu(list.NumerListu);
                // Equal numbers, including both being null, are not counted and nothing is
                // written.
                if (numer != list.NumerZamkniecia)
                {
                    ilosc++;
                    list.SetZamkniecie(numer, System.DateTime.Now);
                    // list.NumerZamkniecia is read after SetZamkniecie, so the value stored in
                    // _historia is the one just set on the row.
                    _historia.SetStatusZamkniecia(list.ID, StatusAplikacji.WydrukZamkniecia.ToString(), System.DateTime.Now, list.NumerZamkniecia);
                }
            }

            return ilosc;
        }

        /// <summary>
        /// Reprinting is only possible for a selected row that already has a closing number.
        /// </summary>
        public ICommand WydrukuPonownieDpp { get { return new RelayCommand(WydrukuPonownieDppExecute, () => WybranyList != null && !string.IsNullOrWhiteSpace(WybranyList.NumerZamkniecia)); } }
        public void WydrukuPonownieDppExecute()
        {
            // Fetches the existing DPP by closing number rather than preparing a new one; a null
            // file prints nothing and shows no message.
            var plikPdf = _api.PobierzDPP(WybranyList.NumerZamkniecia);
            if (plikPdf != null)
            {
                var nazwa = "fedex_dpp_" + DateTime.Now.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("hhmmss");
                Drukowanie.WydrukujDpp(plikPdf, nazwa, this._ustawieniaWydruku.WysylajDppNaDrukarke, this._ustawieniaWydruku.DrukarkaDpp, 1, AdminPrefs.Instance.ProgramDoWydruku);
            }
        }

        #region OtworzUstawieniaWydruku
        public ICommand OtworzUstawieniaWydruku { get { return new RelayCommand(OtworzUstawieniaWydrukuExecute, CanOtworzUstawieniaWydrukuExecute); } }
        public bool CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }
        public void OtworzUstawieniaWydrukuExecute()
        {
            // The permission check runs before the dialog is created.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.UstawieniaWydruku);

            UstawieniaWydrukuViewModel wm = new UstawieniaWydrukuViewModel();
            UstawieniaWydrukuView formularz = new UstawieniaWydrukuView(wm);
            formularz.ShowDialog();
            // A dialog closed without saving keeps the current print settings.
            if (wm.CzyZapisany)
                this._ustawieniaWydruku = wm.Ustawienia;
        }
        #endregion

        #region OtowrzUstawieniaDostepu
        public ICommand OtowrzUstawieniaDostepu { get { return new RelayCommand(OtowrzUstawieniaDostepuExecute, CanOtowrzUstawieniaDostepuExecute); } }
        public bool CanOtowrzUstawieniaDostepuExecute()
        {
            return true;
        }
        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.UstawieniaFedEx);

            KontaFedExViewModel wm = new KontaFedExViewModel(this._historia);
            KontaFedExView formularz = new KontaFedExView(wm);
            formularz.ShowDialog();
            if (wm.CzyZapisany)
            {
                // Settings are reloaded only after a save; otherwise the cached _ustawienia is
                // reused.
                _ustawienia = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaFedEx>(RodzajUstawienia.FedEx);
            }

            // The account list is rebuilt even without a save, so the selection is looked up again
            // by Id below.
            this.DostepneKonta = _ustawienia.Konta.ToObservableCollection();
            // If the selected account no longer exists, FirstOrDefault returns null and
            // WybraneKonto becomes null; with no earlier selection, the default account is chosen.
            this.WybraneKonto = this.WybraneKonto != null ? this.DostepneKonta.FirstOrDefault(x => x.Id == WybraneKonto.Id) : this.DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
        }
        #endregion

        #region UsunList
        public ICommand UsunList { get { return new RelayCommand(UsunListExecute, CanUsunListExecute); } }
        public bool CanUsunListExecute()
        {
            return WybranyList != null;
        }
        public void UsunListExecute()
        {
            // The permission check runs before the confirmation dialog.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.ListyFedExUsun);
            var odp = DevExpress.Xpf.Core.DXMessageBox.Show("Czy na pewno chcesz usunąć list " + WybranyList.NumerListu + "?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (odp == MessageBoxResult.Yes)
            {
                // The row leaves the view only when _historia reports that the delete, recorded
                // with the logged-in user's id, succeeded.
                if (this._historia.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                {
                    this.WyswietloneListy.Remove(WybranyList);
                }
            }
        }
        #endregion

        #region DodajListReczny
        public ICommand DodajListReczny { get { return new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute); } }
        public bool CanDodajListRecznyExecute()
        {
            return this.WybraneKonto != null;
        }
        public void DodajListRecznyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.ListyFedExDodaj);

            // The record is marked as manual: its source fields come from DaneZrodla.Reczne() and
            // MetodaEksportu is set to Reczny.
            var zrodlo = DaneZrodla.Reczne();
            var list = new RekordListuFedEx()
            {
                DataNadania = System.DateTime.Now,

                IdPms = zrodlo.Id,
                NumerPms = zrodlo.Numer,
                Pms = zrodlo.Rodzaj,
                NazwaBazy = zrodlo.NazwaBazy,
                MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Reczny,

                Nadawca = new RekordNadawcyFedEx(this.WybraneKonto.DaneNadawcy),
                DataImportu = System.DateTime.Now,

                FormaPlatnosci = FormaPlatnosci.Gotowka,
                NumerKuriera = this.WybraneKonto.NumerKuriera,
                PodpisNadawcy = this.WybraneKonto.DaneNadawcy.PodpisNadawcy,

                RodzajPrzesylki = RodzajPrzesylki.Dokument,
                Odbiorca = new RekordOdbiorcyFedEx(),
                Paczki = new List<RekordPaczkiFedEx>(),
                Uslugi = new Uslugi(),
                Platnik = new RekordPlatnikaFedEx(String.Empty, String.Empty)
            };

            // The payer type is copied from the account, and the empty Platnik set above is
            // replaced only when the account pays as a third party.
            list.Placi = this.WybraneKonto.Placi;
            if (this.WybraneKonto.Placi == RodzajPlatnika.TrzeciPlatnik)
            {
                list.Platnik = this.WybraneKonto.TrzeciPlatnik;
            }

            // The new record is handed to FedExService.EksportujList and is not added to
            // WyswietloneListy here.
            FedExService.EksportujList(list, _ustawieniaWydruku, true, _historia, this.WybraneKonto,
                this._sloPaczek, this._windowService, this._messageService, this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu);
        }

        #endregion

        #region Prywatne

        private void DrukujEtykiety(RekordListuFedEx zaznaczony)
        {
            // The label is downloaded in the format from the print settings; only the Sukces
            // status prints it.
            var etykieta = _api.PobierzWydruk(zaznaczony.NumerListu, this._ustawieniaWydruku.Format);
            if (etykieta.Status == Model.COMON.ENUMS.StatusPobraniaEtykiety.Sukces)
            {
                // The label number is passed with the file content, together with the printer and
                // copy settings from AdminPrefs.
                Drukowanie.WydrukujEtykiete(etykieta.Plik.Zawartosc, zaznaczony.NumerListu,
                    _ustawieniaWydruku.WysylajEtykieteNaDrukarke, _ustawieniaWydruku.DrukarkaLp,
                    AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
            }
            else
            {
                // The errors returned by the API are joined one per line under a heading.
                _messageService.Show("Przy wydruku etykiet wystąpiły błędy:" + Environment.NewLine + Laczenie.ZlaczStringi(etykieta.Bledy, Environment.NewLine), "Wydruk etykiet", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
            }
        }

        #endregion

        #endregion
    }
}
