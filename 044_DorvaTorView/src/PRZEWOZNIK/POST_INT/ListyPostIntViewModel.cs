/*
 * Lists, prints and closes parcel shipments for one carrier account. The constructor loads the
 * stored accounts and the print settings file, and selects the default account. Selecting an
 * account builds the API client that the delete, label, dispatch and register calls all use. Lists
 * come from the local history, and the user ticks them to print labels or to build a dispatch. A
 * dispatch must exist before a register can be created for it, and each step writes its number
 * back to the history and prints the matching documents.
 */
using DorvaTor.External.PostInt;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.POST_INT;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using ENUMS = DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.POST_INT
{
    /// <summary>
    /// Commands are exposed as properties that build a new RelayCommand on each read, so the
    /// setters below raise change notices for those command properties to make the view fetch fresh
    /// commands and re-evaluate their can-execute checks.
    /// </summary>
    public class ListyPostIntViewModel : ModulKurieraViewModelBase
    {
        #region Fields

        /// <summary>
        /// Local history store, used to load lists, delete one, and save dispatch and register
        /// numbers on a set of list IDs.
        /// </summary>
        private IHistoriaPostInt _historia;

        /// <summary>
        /// Marks lists as closed with the dispatch date and number once a dispatch is created.
        /// </summary>
        private IZmianaStatusuNaZamkniety _zamykanieListu;
        private IHistoriaDodajList _dodawanieListu;

        /// <summary>
        /// Supplies the next sequence number that is offered in the default dispatch number.
        /// </summary>
        private IHistoriaManifest _historiaManifest;

        /// <summary>
        /// Account settings of the current profile, reloaded after the accounts window closes.
        /// </summary>
        private KontaPostInt _ustawienia;
        /// <summary>
        /// Print settings read from the XML file, re-read after the print settings window closes;
        /// its format lists decide how many files each print action fetches.
        /// </summary>
        private UstawieniaWydrukuPostInt _ustWydruku;
        /// <summary>
        /// API client bound to one account, assigned only in WybranoKontoExecute, so it stays null
        /// until an account has been selected at least once.
        /// </summary>
        private PostIntApiService _api;

        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private IZapisywanieDanychListu _zapisywarkaDanychListu;
        private IPowiadomieniaService _powiadomienia;
        private IWyborOpakowan _wyborOpakowan;

        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private IBazaUstawien _bazaUstawien;

        /// <summary>
        /// Only stored and announced here; nothing in this class reads it.
        /// </summary>
        private Boolean _czySrodowiskoTestowe;

        /// <summary>
        /// Lists currently shown; commands that work on ticked rows read the Zaznaczony flag from
        /// this collection.
        /// </summary>
        private ObservableCollection<WyswietlanyListPostInt> _wyswietloneListy;
        private WyswietlanyListPostInt _wybranyList;

        private ObservableCollection<KontoPostInt> _dostepneKonta;
        private KontoPostInt _wybraneKonto;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Reads both settings sources before any property that depends on them is set, because
        /// DostepneKonta and the print commands need them.
        /// </summary>
        public ListyPostIntViewModel(
            IHistoriaPostInt historia,

            FiltryAplikacji filtry,
            IWindowService windowService,
            IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarkaDanychListu,
            IPowiadomieniaService powiadomienia,
            IWyborOpakowan wyborOpakowan,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            IBazaUstawien bazaUstawien,

            IZmianaStatusuNaZamkniety zamykanieListu,
            IHistoriaDodajList dodawanieListu,
            IHistoriaManifest historiaManifest)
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
            this._historiaManifest = historiaManifest;

            this._bazaUstawienPlikowych = bazaUstawienPlikowych;

            // Throws or fails here if the profile has no account settings, since Konta is read on
            // the next use without a null check.
            this._ustawienia = this._bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaPostInt>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.PostIntKonta);
            this._ustWydruku = this._bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuPostInt>("post_int_ustawienia_wydruku.xml");

            // Builds the account choices from the stored list, then selects the first account
            // flagged as default, or null if none is.
            this.DostepneKonta = this._ustawienia.Konta.ToObservableCollection();
            this.WyswietloneListy = new ObservableCollection<WyswietlanyListPostInt>();
            this.WybraneKonto = this.DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);

            // With a default account the API client is built at once; without one it stays null
            // until the user picks an account.
            if (this.WybraneKonto != null && this.CanWybranoKontoExecute())
            {
                this.WybranoKontoExecute();
            }

            // The two download-filter choices; PobierzListyExecute compares the stored choice with
            // BezManifestu to decide whether to load only lists without a manifest.
            this.FiltrPobierania = new ObservableCollection<String>()
            {
                Wszystkie,
                BezManifestu
            };

            // The date filter stored in Filtry is applied after the filter choices exist, which
            // sets DataOd and DataDo that loading uses.
            this.PrzypiszWszystkieFiltryDat();
            this.ZmienUstawienieDatyExecute(this.Filtry.PostIntWybranyFiltrDaty);
        }

        #endregion Constructor

        #region Properties

        public Boolean CzySrodowiskoTestowe
        {
            get
            {
                return this._czySrodowiskoTestowe;
            }
            set
            {
                if (this._czySrodowiskoTestowe == value)
                {
                    return;
                }

                this._czySrodowiskoTestowe = value;

                this.OnPropertyChanged(nameof(this.CzySrodowiskoTestowe));
            }
        }

        /// <summary>
        /// Private setter: the collection is replaced rather than cleared, so notices for the
        /// print, delete and manifest commands are raised as well.
        /// </summary>
        public ObservableCollection<WyswietlanyListPostInt> WyswietloneListy
        {
            get
            {
                return this._wyswietloneListy;
            }
            private set
            {
                if (Equals(this._wyswietloneListy, value))
                {
                    return;
                }

                this._wyswietloneListy = value;

                this.OnPropertyChanged(nameof(this.WydrukZaznaczonych));
                this.OnPropertyChanged(nameof(this.UsunWybrany));
                this.OnPropertyChanged(nameof(this.PrzygotujManifest));

                this.OnPropertyChanged(nameof(this.WyswietloneListy));
            }
        }
        /// <summary>
        /// Changing the selected row refreshes every command whose can-execute check reads
        /// WybranyList, such as the dispatch and register actions.
        /// </summary>
        public WyswietlanyListPostInt WybranyList
        {
            get
            {
                return this._wybranyList;
            }
            set
            {
                if (Equals(this._wybranyList, value))
                {
                    return;
                }

                this._wybranyList = value;

                this.OnPropertyChanged(nameof(this.WydrukWybranego));
                this.OnPropertyChanged(nameof(this.WydrukWybranegoFormat));
                this.OnPropertyChanged(nameof(this.UsunWybrany));
                this.OnPropertyChanged(nameof(this.PobierzWydrukDispatch));
                this.OnPropertyChanged(nameof(this.PrzygotujRegister));
                this.OnPropertyChanged(nameof(this.PobierzWydrukRegister));

                this.OnPropertyChanged(nameof(this.WybranyList));
            }
        }

        public ObservableCollection<KontoPostInt> DostepneKonta
        {
            get
            {
                return this._dostepneKonta;
            }
            set
            {
                if (Equals(this._dostepneKonta, value))
                {
                    return;
                }

                this._dostepneKonta = value;

                this.OnPropertyChanged(nameof(this.DostepneKonta));
            }
        }
        /// <summary>
        /// Changing the account refreshes the commands whose can-execute depends on it, but the API
        /// client is rebuilt only when WybranoKonto runs.
        /// </summary>
        public KontoPostInt WybraneKonto
        {
            get
            {
                return this._wybraneKonto;
            }
            set
            {
                if (Equals(this._wybraneKonto, value))
                {
                    return;
                }

                this._wybraneKonto = value;

                this.OnPropertyChanged(nameof(this.WybranoKonto));
                this.OnPropertyChanged(nameof(this.PobierzListy));
                this.OnPropertyChanged(nameof(this.PrzygotujRegister));
                this.OnPropertyChanged(nameof(this.DodajListReczny));

                this.OnPropertyChanged(nameof(this.WybraneKonto));
            }
        }
        /// <summary>
        /// Rebuilds the API client for the chosen account and empties the shown lists so rows from
        /// another account are not kept.
        /// </summary>
        public ICommand WybranoKonto
        {
            get
            {
                return new RelayCommand(this.WybranoKontoExecute, this.CanWybranoKontoExecute);
            }
        }
        private Boolean CanWybranoKontoExecute()
        {
            return this.WybraneKonto != null;
        }
        /// <summary>
        /// If WybraneKonto is null, a client is still built on an empty account object so _api is
        /// never left null after this call.
        /// </summary>
        private void WybranoKontoExecute()
        {
            this.WyswietloneListy = new ObservableCollection<WyswietlanyListPostInt>();

            if (this.WybraneKonto != null)
            {
                this._api = new PostIntApiService(this.WybraneKonto);
            }
            else
            {
                this._api = new PostIntApiService(new KontoPostInt());
            }
        }

        public ICommand OtworzUstawieniaWydruku
        {
            get
            {
                return new RelayCommand(this.OtworzUstawieniaWydrukuExecute, this.CanOtworzUstawieniaWydrukuExecute);
            }
        }

        private Boolean CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }
        /// <summary>
        /// Permission check first; the settings window is modal through the window service, so the
        /// file is re-read only after it closes.
        /// </summary>
        private void OtworzUstawieniaWydrukuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PostIntUstawieniaWydruku);
            var okno = new UstawieniaWydrukuPostIntViewModel(this._bazaUstawienPlikowych);
            this._windowService.ShowWindow(okno, "Ust. wydruku");
            this._ustWydruku = this._bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuPostInt>("post_int_ustawienia_wydruku.xml");
        }

        public ICommand OtworzUstawieniaDostepu
        {
            get
            {
                return new RelayCommand(this.OtworzUstawieniaDostepuExecute, () => { return true; });
            }
        }
        /// <summary>
        /// Opens the accounts window and then reloads the account list from the profile settings.
        /// </summary>
        private void OtworzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PostIntUstawieniaWydruku);
            var okno = new KontaPostIntViewModel(this._bazaUstawien, this._messageService, ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.PostIntKonta);
            this._windowService.ShowWindow(okno, "Konta");

            // WybraneKonto and _api are not reassigned here, so they keep the account object
            // chosen before the reload until the user selects again.
            this._ustawienia = this._bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaPostInt>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.PostIntKonta);
            this.DostepneKonta = this._ustawienia.Konta.ToObservableCollection();
        }
        public ICommand PobierzListy
        {
            get
            {
                return new RelayCommand(this.PobierzListyExecute, () => { return this.WybraneKonto != null; });
            }
        }
        /// <summary>
        /// Empties the grid before the query, so a failing query leaves an empty list rather than
        /// stale rows.
        /// </summary>
        private void PobierzListyExecute()
        {
            this.WyswietloneListy = new ObservableCollection<WyswietlanyListPostInt>();

            // First argument is true only when the stored filter equals BezManifestu; the last
            // argument is an empty string, unlike the register step, which passes a dispatch id
            // there.
            List<WyswietlanyListPostInt> pobrane = this._historia.GetListyPostInt(
                this.Filtry.PostIntWybranyFiltrPobierania == BezManifestu,
                this.DataOd,
                this.DataDo,
                this.WybraneKonto.Id,
                string.Empty);

            this.WyswietloneListy = pobrane.ToObservableCollection();
        }
        public ICommand WydrukWybranego
        {
            get
            {
                return new RelayCommand(this.WydrukWybranegoExecute, this.CanWydrukWybranegoExecute);
            }
        }
        private Boolean CanWydrukWybranegoExecute()
        {
            return this.WybranyList != null;
        }
        /// <summary>
        /// Wraps the single selected row in a list so it goes through the same multi-format print
        /// loop as ticked rows.
        /// </summary>
        private void WydrukWybranegoExecute()
        {
            this.WydrukPojedynczy(new List<WyswietlanyListPostInt>() { this.WybranyList });
        }
        public ICommand WydrukWybranegoFormat
        {
            get
            {
                return new RelayCommand<ENUMS.FormatWydrukuPostInt>(this.WydrukWybranegoFormatExecute, this.CanWydrukWybranegoFormatExecute);
            }
        }
        private Boolean CanWydrukWybranegoFormatExecute(ENUMS.FormatWydrukuPostInt format)
        {
            return this.WybranyList != null;
        }
        /// <summary>
        /// Prints only the one format passed by the view, ignoring the formats in the print
        /// settings.
        /// </summary>
        private void WydrukWybranegoFormatExecute(ENUMS.FormatWydrukuPostInt format)
        {
            this.WydrukPojedynczy(this.WybranyList, format);
        }

        public ICommand WydrukZaznaczonych
        {
            get
            {
                return new RelayCommand(this.WydrukZaznaczonychExecute, this.CanWydrukZaznaczonychExecute);
            }
        }

        private protected Boolean CanWydrukZaznaczonychExecute()
        {
            return true;
        }
        /// <summary>
        /// Prints every ticked row in every label format from the print settings; with nothing
        /// ticked it shows an error and prints nothing.
        /// </summary>
        private protected void WydrukZaznaczonychExecute()
        {
            var dowydruku = this.WyswietloneListy.Where(x => x.Zaznaczony).ToList();

            if (!dowydruku.Any())
            {
                this._messageService.ShowError("Najpierw zaznacz pozycje do wydruku.", "Drukowanie LP");
            }
            else
            {
                this.WydrukPojedynczy(dowydruku);
            }
        }

        public ICommand UsunWybrany
        {
            get
            {
                return new RelayCommand(this.UsunWybranyExecute, this.CanUsunWybranyExecute);
            }
        }
        private Boolean CanUsunWybranyExecute()
        {
            return this.WybranyList != null;
        }
        /// <summary>
        /// Permission check, then a confirmation; on No the method ends before any API or history
        /// call.
        /// </summary>
        private void UsunWybranyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PostIntUsuniecieListu);

            if (this._messageService.ShowQuestion("Czy chcesz usunąć list " + this.WybranyList.NumerListu + "?", "Usuwanie") != MessageBoxResult.Yes)
            {
                return;
            }

            // Asks the carrier API to delete the parcel, identified by the client parcel number.
            ModelSTD.PRZEWOZNIK.COMMON.StanUsunieciaPrzesylki usun = this._api.UsunList(this.WybranyList.NumerPaczkiKlienta);

            // Local deletion goes ahead when the API reports success or when the user, shown the
            // API errors, confirms local removal anyway.
            Boolean czyUsunietoZInte = false;
            if (usun.CzyUsunieto)
            {
                czyUsunietoZInte = true;
            }
            else if (this._messageService.ShowQuestion("Nie udało się usunąć listu z systemu Post International. Czy chcesz go usunąć z PP2?" + Environment.NewLine + usun.Bledy.ZlaczStringi(Environment.NewLine), "Usuwanie") == MessageBoxResult.Yes)
            {
                czyUsunietoZInte = true;
            }

            if (!czyUsunietoZInte)
            {
                return;
            }

            // Removes the record from history under the logged-in user, then drops the same row
            // from the grid; the loaded list is not reloaded.
            this._historia.UsunList(this.WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego());
            this.WyswietloneListy.Remove(this.WybranyList);
        }
        public ICommand PrzygotujManifest
        {
            get
            {
                return new RelayCommand(this.PrzygotujManifestExecute, this.CanPrzygotujManifestExecute);
            }
        }
        private Boolean CanPrzygotujManifestExecute()
        {
            return true;
        }
        /// <summary>
        /// Creates a dispatch through the API from the ticked rows, marks them closed in history
        /// and on screen, then prints the dispatch documents.
        /// </summary>
        private void PrzygotujManifestExecute()
        {
            var ktorezaznaczone = this.WyswietloneListy.Where(x => x.Zaznaczony).ToList();

            if (!ktorezaznaczone.Any())
            {
                this._messageService.ShowError("Zaznacz pozycje które mają znaleźć się na manifeście.", "Generowanie Manifestu");
                return;
            }

            // Rows with a non-blank closing number already belong to a manifest; they are removed
            // only if the user answers Yes, otherwise they are sent again with the rest.
            var czyPosiadajaManifest = ktorezaznaczone.Where(x => !string.IsNullOrWhiteSpace(x.NumerZamkniecia)).ToList();
            if (czyPosiadajaManifest.Any() && this._messageService.ShowQuestion("Niektóre z pozycji posiadają już manifest. Czy chcesz je zignorować?", "Generowanie manifestu") == MessageBoxResult.Yes)
            {
                foreach (WyswietlanyListPostInt listPost in czyPosiadajaManifest)
                {
                    ktorezaznaczone.Remove(listPost);
                }
            }

            // One timestamp is used for both the history update and the on-screen rows, so they
            // carry the same closing date.
            DateTime datatworzenia = DateTime.Now;
            Int32 kolejnynumer = this._historiaManifest.GenerujKolejnyNumerZestawienia();

            // The proposed number is the current date in yyyy-MM-dd form, a slash and the sequence
            // number; with sequence 7 it ends in "/7". The user may change it.
            var okno = new OknoZapytaniaOWartoscViewModel("Podaj numer wysyłki", $"{datatworzenia:yyyy-MM-dd}/{kolejnynumer}", "Numer powinien być unikalny");
            this._windowService.ShowWindow(okno, "Numer wysyłki");

            // Cancelling the number window stops here, before any API call or history change.
            if (!okno.CzyZapisany)
            {
                return;
            }

            String numerwysylki = okno.Wartosc;

            // If every ticked row had a manifest and was ignored, this list is empty and is still
            // sent to the API.
            var numerypaczek = ktorezaznaczone.Select(x => x.NumerPaczkiKlienta).ToList();

            String dispatch;
            // An API failure is shown and ends the method, so nothing is written to history for a
            // dispatch that was not created.
            try
            {
                dispatch = this._api.UtworzWysylke(numerypaczek, numerwysylki);
            }
            catch (Exception ex)
            {
                WyswietlenieBleduService.Wyswietl(ex);
                return;
            }

            // The user-typed number becomes the closing number and the dispatch number, while the
            // API-returned value is stored as the dispatch id.
            var idys = ktorezaznaczone.Select(x => x.ID).ToList();
            this._zamykanieListu.SetStatusZamkniecia(idys, datatworzenia, numerwysylki);
            this._historia.SetPostIntDispatch(idys, numerwysylki, dispatch);

            // Records a notification about the new manifest for the same list IDs and the
            // logged-in user.
            this._powiadomienia.DodajNowePrzygotowanieManifestu(idys, AdminPrefs.Instance.GetIdZalogowanego());

            // Updates the shown rows in place so the dispatch and register commands see the new
            // values without reloading.
            foreach (WyswietlanyListPostInt list in ktorezaznaczone)
            {
                list.SetZamkniecie(numerwysylki, datatworzenia);

                list.DispatchId = dispatch;
                list.DispatchNumer = numerwysylki;
            }

            // Wydruk dispatch po wszystkim.
            foreach (ENUMS.FormatWydrukuDispatchPostInt formatDpp in this._ustWydruku.FormatyDispatch)
            {
                // One print per dispatch format in the print settings; an empty format list prints
                // nothing, and print errors are shown without stopping the loop.
                this.WydrukujDispatch(numerwysylki, formatDpp);
            }

            // Confirms with both the typed number and the API dispatch id.
            this._messageService.ShowInformation("Zarejestrowano dokument wysyłki o numerze: " + numerwysylki + " (" + dispatch + ")", "Dispatch");
        }

        public ICommand PobierzWydrukDispatch
        {
            get
            {
                // Allowed only for a selected row that already has a dispatch id; the print uses
                // the row's dispatch number, not the id.
                return new RelayCommand<ENUMS.FormatWydrukuDispatchPostInt>(this.PobierzWydrukDispatchExecute, (format) => { return this.WybranyList != null && !string.IsNullOrWhiteSpace(this.WybranyList.DispatchId); });
            }
        }
        private void PobierzWydrukDispatchExecute(ENUMS.FormatWydrukuDispatchPostInt format)
        {
            this.WydrukujDispatch(this.WybranyList.DispatchNumer, format);
        }

        public ICommand PrzygotujRegister
        {
            get
            {
                // Allowed only when the selected row has a dispatch id and no register number yet.
                return new RelayCommand(this.PrzygotujRegisterExecute, () =>
                { return this.WybranyList != null && string.IsNullOrWhiteSpace(this.WybranyList.RegisterNumer) && !string.IsNullOrWhiteSpace(this.WybranyList.DispatchId); });
            }
        }
        private void PrzygotujRegisterExecute()
        {
            // Loads every list of the current account under the selected row's dispatch id over
            // the widest date range, so the register covers the whole dispatch and not just the
            // visible rows.
            List<WyswietlanyListPostInt> dispatchuPrzygotowanegoPaczki = this._historia.GetListyPostInt(false, DateTime.MinValue, DateTime.MaxValue, this.WybraneKonto.Id, this.WybranyList.DispatchId);

            // The question shows the dispatch number, its id and how many parcels were found, so
            // the user sees the scope before confirming.
            String ktorePaczki = $"{this.WybranyList.DispatchNumer} ({this.WybranyList.DispatchId}) przypisany do {dispatchuPrzygotowanegoPaczki.Count} przesyłek?";
            if (this._messageService.ShowQuestion($"Czy zarejestrować dokument wysyłki {ktorePaczki}", "Register") != MessageBoxResult.Yes)
            {
                return;
            }

            String register;
            try
            {
                // The register is requested by dispatch number; on failure the error is logged and
                // shown, and history stays unchanged.
                register = this._api.UtworzRegister(this.WybranyList.DispatchNumer);
            }
            catch (Exception odpowiedz)
            {
                Loger.Instance.ZalogujBlad(odpowiedz);
                WyswietlenieBleduService.Wyswietl(odpowiedz);
                return;
            }

            // The register number is saved on all lists of the dispatch, but the shown rows keep
            // their old RegisterNumer until the lists are reloaded.
            List<Int32> ids = dispatchuPrzygotowanegoPaczki.Select(x => x.ID).ToList();

            this._historia.SetPostIntRegister(ids, register);
            this._messageService.ShowInformation("Zarejestrowano dokument wysyłki " + this.WybranyList.DispatchNumer + " pod numerem: " + register, "Register");
        }

        public ICommand PobierzWydrukRegister
        {
            get
            {
                // Allowed only when the selected row has a register number.
                return new RelayCommand<ENUMS.FormatWydrukuRegisterPostInt>(this.PobierzWydrukRegisterExecute, (format) => { return this.WybranyList != null && !string.IsNullOrWhiteSpace(this.WybranyList.RegisterNumer); });
            }
        }
        private void PobierzWydrukRegisterExecute(ENUMS.FormatWydrukuRegisterPostInt format)
        {
            this.WydrukujRegister(this.WybranyList.RegisterNumer, format);
        }

        public ICommand DodajListReczny
        {
            get
            {
                return new RelayCommand(this.DodajListRecznyExecute, CanDodajListRecznyExecute);
            }
        }
        private Boolean CanDodajListRecznyExecute()
        {
            return this.WybraneKonto != null;
        }
        /// <summary>
        /// Builds a new list by hand for the selected account and hands it to the export service,
        /// which saves it.
        /// </summary>
        private void DodajListRecznyExecute()
        {
            // Permission check, then the export methods set up for this carrier interface are
            // offered for the user to choose from.
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PostIntDodanieRecznego);
            var metody = ModelSTD.COMON.MetodyEksportu.Instance.GetMetodyInterfejsu(ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.PostInternational);

            var wybierarka = new WybierzMetodeEksportu(this.WindowService);
            MetodaEksportu metoda = wybierarka.Wybierz(metody, "List ręczny");

            // A cancelled choice (null) or the Brak method ends the action without creating a
            // list.
            if (metoda == null || metoda.Metoda == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Brak)
            {
                return;
            }

            // Switches the data source to manual input before the new list is filled.
            DaneZrodla.Reczne();
            // The new list takes its defaults from the account, then gets a serialized copy of the
            // account's sender so later edits to the account do not change it.
            var nowy = new ListPostInt();
            nowy.ZapiszDaneRecznego(this.WybraneKonto);

            //HACK: Odizolowanie zarejestrowanych nadawców od przyszłych zmian.
            nowy.Nadawca = this.WybraneKonto.Nadawca.KlonujSerializujac<NadawcaPostInt>();

            nowy.MetodaEksportu = metoda.Metoda;
            // A manual list starts with one package.
            nowy.Miejsc = 1;

            // The export service gets the account, the storage and window services, the package
            // and country dictionaries and the current print settings it needs to save and print
            // the list.
            var eksporter = new PostIntEksportService(
                this.WybraneKonto,
                this._zapisywarkaDanychListu,
                this._wyborOpakowan,
                this._bazaUstawien,

                this._bazaUstawienPlikowych,
                this._messageService,
                this._windowService,
                this._dodawanieListu,
                this.SlownikPaczek,
                this._wyszukiwarkaKontrahentow,
                this.SlownikKrajow,
                this._ustWydruku);

            // Saves the list; the grid is not refreshed, so it shows up only after the next load.
            eksporter.ZapiszList(nowy, true);
        }

        /// <summary>
        /// For each list and each label format from the print settings, downloads the label from
        /// the API and prints it with the label printer settings.
        /// </summary>
        private void WydrukPojedynczy(List<WyswietlanyListPostInt> listaDoWydruku)
        {
            // One print service is taken for the whole loop.
            WydrukiService wydrukiService = WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance);

            // Index loop so the code can tell whether the current list is the last one.
            for (Int32 i = 0; i < listaDoWydruku.Count; i++)
            {
                WyswietlanyListPostInt listPost = listaDoWydruku[i];
                foreach (ENUMS.FormatWydrukuPostInt format in this._ustWydruku.FormatyEtykiet)
                {
                    // With 3 lists and 2 formats this makes up to 6 label downloads, one per pair.
                    StanOdpowiedziPobraniaPliku pobranaEtykieta = this._api.PobierzEtykiete(listPost.NumerPaczkiKlienta, format);

                    // Only a Pobrano status leads to printing; any other status is shown as an
                    // error that carries the response.
                    if (pobranaEtykieta.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano)
                    {
                        wydrukiService.Wydrukuj(
                            pobranaEtykieta.Plik,
                            this._ustWydruku.WysylajEtykieteDoDrukarki,
                            this._ustWydruku.NazwaDrukarkiEtykiet);
                    }
                    else
                    {
                        WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Podczas wydruku listu " + listPost.NumerListu + " wystąpiły błędy", pobranaEtykieta));
                        // After a failure on any list but the last, the user is asked whether to
                        // go on; No ends the whole method, including the remaining formats of that
                        // list.
                        if (i < listaDoWydruku.Count - 1)
                        {
                            if (this._messageService.ShowQuestion("Czy kontynuować drukowanie>", "Drukowanie") != MessageBoxResult.Yes)
                            {
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints one label in the given format for one list, or shows the response as an error if
        /// the download status is not Pobrano.
        /// </summary>
        private void WydrukPojedynczy(WyswietlanyListPostInt list, ENUMS.FormatWydrukuPostInt format)
        {
            WydrukiService wydrukiService = WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance);
            StanOdpowiedziPobraniaPliku pobranaEtykieta = this._api.PobierzEtykiete(list.NumerPaczkiKlienta, format);

            if (pobranaEtykieta.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano)
            {
                wydrukiService.Wydrukuj(pobranaEtykieta.Plik, this._ustWydruku.WysylajEtykieteDoDrukarki, this._ustWydruku.NazwaDrukarkiEtykiet);
            }
            else
            {
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Podczas wydruku listu " + list.NumerListu + " wystąpiły błędy", pobranaEtykieta));

            }
        }

        /// <summary>
        /// Downloads the dispatch document in the given format by dispatch number and prints it
        /// with the DPP printer settings.
        /// </summary>
        private void WydrukujDispatch(String numerDispatch, ENUMS.FormatWydrukuDispatchPostInt format)
        {
            WydrukiService wydrukiService = WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance);
            StanOdpowiedziPobraniaPliku pobranyPlik = this._api.PobierzWydrukDispatch(numerDispatch, format);

            if (pobranyPlik.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano)
            {
                wydrukiService.Wydrukuj(
                    pobranyPlik.Plik,
                    this._ustWydruku.WysylajDppDoDrukarki,
                    this._ustWydruku.NazwaDrukarkiDpp);
            }
            else
            {
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Podczas wydruku dokumentu wysylki (dispatch) " + numerDispatch + " wystąpiły błędy", pobranyPlik));
            }
        }

        /// <summary>
        /// Downloads the register document by register number; it uses the same DPP printer
        /// settings as the dispatch print.
        /// </summary>
        private void WydrukujRegister(String numerRegister, ENUMS.FormatWydrukuRegisterPostInt format)
        {
            WydrukiService wydrukiService = WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance);
            StanOdpowiedziPobraniaPliku pobranyPlik = this._api.PobierzWydrukRegister(numerRegister, format);

            if (pobranyPlik.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano)
            {
                wydrukiService.Wydrukuj(
                    pobranyPlik.Plik,
                    this._ustWydruku.WysylajDppDoDrukarki,
                    this._ustWydruku.NazwaDrukarkiDpp);
            }
            else
            {
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Podczas wydruku dokumentu wysylki (Register) " + numerRegister + " wystąpiły błędy", pobranyPlik));
            }
        }

        #endregion Properties
    }
}
