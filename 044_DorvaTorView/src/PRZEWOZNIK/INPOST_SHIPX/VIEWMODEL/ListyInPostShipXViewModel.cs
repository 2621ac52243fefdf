/*
 * Backs a WPF screen that lists InPost ShipX shipments stored in the local history and acts on
 * them: querying by date range and download filter, printing labels one by one or in bulk,
 * building a handover manifest, cancelling a shipment and creating a blank manual shipment. The
 * constructor loads the current profile's ShipX accounts and the file-stored print settings, picks
 * the default account and builds an InPostApiShipXService for it. Every remote call goes through
 * that one shared _api, so it has to be rebuilt whenever the account changes. Rows come from
 * HistoriaInPostShipX into WyswietloneListy; multi-row actions use each row's Zaznaczony flag,
 * while single-row actions use WybranyList. Command properties return a fresh RelayCommand on
 * every read, and property setters raise notifications on related commands so bindings pick up new
 * instances.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.External.InPost.ShipX;
using DorvaTor.External.InPost.ShipX.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEWMODEL
{
    /// <summary>
    /// Members used here but not declared in this class, such as Filtry, DataOd, DataDo,
    /// FiltrPobierania, Wszystkie, BezManifestu, RaisePropertyChanged and the date-filter helpers,
    /// are inherited through ModulKurieraViewModelBase.
    /// </summary>
    public class ListyInPostShipXViewModel : ModulKurieraViewModelBase
    {
        #region Pola prywatne

        /// <summary>
        /// Raw history store, used for the connection check, closing status, row deletion and as
        /// the target of manual list saving.
        /// </summary>
        Historia _historia;
        /// <summary>
        /// Wrapper built over the same Historia instance; here it is used only to query the rows
        /// shown in the table.
        /// </summary>
        HistoriaInPostShipX _historiaShipX;

        /// <summary>
        /// ShipX accounts of the current profile; its Konta fill DostepneKonta, and the whole
        /// object is passed on to manual list saving.
        /// </summary>
        KontaInPostShipX _ustawienia;

        /// <summary>
        /// Label and handover-document print settings read from a settings file; replaced only when
        /// the print settings window reports a save.
        /// </summary>
        UstawieniaWydrukuInPostShipX _ustWydruku;


        /// <summary>
        /// API client bound to one account; it is replaced in WybranoKontoExecute, not in the
        /// WybraneKonto setter, so it can lag behind the selection until that command runs.
        /// </summary>
        private InPostApiShipXService _api;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly IBazaUstawien _bazaUstawien;
        /// <summary>
        /// Folder handed both to the API service and to manual list saving.
        /// </summary>
        private string _katalogZapisuEtykiet;
        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private IPowiadomieniaService _powiadomienia;
        private readonly IWyborOpakowan _wyborOpakowan;

        #endregion

        #region Konstruktory

        /// <summary>
        /// Order matters here: Inicjalizacja first gives every collection a non-null value and sets
        /// the default date range, then the accounts are loaded and WybranoKontoExecute builds
        /// _api, so _api exists even when no default account is found.
        /// </summary>
        public ListyInPostShipXViewModel(Historia historia, FiltryAplikacji filtry,
            IWindowService windowService, IMessageBoxService messageService,
            IBazaUstawienPlikowych bazaUstawienPlikowych, IBazaUstawien bazaUstawien, string katalogZapisuEtykiet,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IPowiadomieniaService powiadomienia, IWyborOpakowan wyborOpakowan)
        {
            _historia = historia;
            _historiaShipX = new HistoriaInPostShipX(historia);
            this.Filtry = filtry;
            _windowService = windowService;
            _messageService = messageService;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _bazaUstawien = bazaUstawien;
            _katalogZapisuEtykiet = katalogZapisuEtykiet;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _powiadomienia = powiadomienia;
            _wyborOpakowan = wyborOpakowan;
            Inicjalizacja();

            // Accounts are read from the current profile's settings, keyed by
            // RodzajUstawienia.InPostShipXKonta.
            _ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaInPostShipX>(RodzajUstawienia.InPostShipXKonta);

            DostepneKonta = new ObservableCollection<KontoInPostShipX>(_ustawienia.Konta);
            // If there is no default account, the lookup is made with an empty id;
            // WybranoKontoExecute copes with a null selection.
            WybraneKonto = _ustawienia.GetKonto(_ustawienia.GetDomyslneKonto()?.Id??string.Empty);
            // Called directly rather than through the command, so _api is ready before any command
            // can run.
            WybranoKontoExecute();

            // Replaces the empty collection from Inicjalizacja with the two download filter
            // choices; PobierzListyExecute compares Filtry.InPostShipXWybranyFiltrPobierania
            // against these same two values.
            FiltrPobierania = new ObservableCollection<string>
            {
                Wszystkie,
                BezManifestu
            };

            // Must be loaded before any print command runs, because every label and manifest print
            // reads printer names, copy counts and label format from here.
            _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuInPostShipX>(UstawieniaWydrukuInPostShipX.NAZWA_PLIKU);



            // Runs after Inicjalizacja has set DataOd and DataDo, so any dates these calls assign
            // take the place of the 30-day default.
            PrzypiszWszystkieFiltryDat();
            ZmienUstawienieDatyExecute(Filtry.InPostShipXWybranyFiltrDaty);

            // These five methods match the five cases of the switch in DodajListReczny; a method
            // added here without a matching case would make that command do nothing after its
            // permission and null checks.
            DostepneMetodyListuRecznego =new ObservableCollection<MetodaEksportu>()
            {
                MetodyEksportu.Instance.GetMetoda(MetodaEksportuEnum.InPostShipXKurier),
                MetodyEksportu.Instance.GetMetoda(MetodaEksportuEnum.InPostShipXPaczkomaty),
                MetodyEksportu.Instance.GetMetoda(MetodaEksportuEnum.InPostShipXAllegroKurier),
                MetodyEksportu.Instance.GetMetoda(MetodaEksportuEnum.InPostShipXAllegroPaczkomaty),
                MetodyEksportu.Instance.GetMetoda(MetodaEksportuEnum.InPostShipXAllegroPolecony)
            };

        }

        /// <summary>
        /// Gives the collections empty instances so bindings and LINQ calls never meet null, and
        /// sets the default range from today's midnight minus 30 days to today's midnight.
        /// </summary>
        private void Inicjalizacja()
        {
            WyswietloneListy = new ObservableCollection<ListInPostShipXFull>();
            DostepneKonta = new ObservableCollection<KontoInPostShipX>();
            FiltrPobierania = new ObservableCollection<string>();

            DataOd = DateTime.Today.AddDays(-30);
            DataDo = DateTime.Today;
        }

        #endregion

        #region Właściwości

        #region Ogolne

        private bool czySrodowiskoTestowe;

        public bool CzySrodowiskoTestowe
        {
            get => czySrodowiskoTestowe;
            set
            {
                if (czySrodowiskoTestowe == value)
                    return;

                czySrodowiskoTestowe = value;

                RaisePropertyChanged(() => CzySrodowiskoTestowe);
            }
        }

        #endregion

        #region Tabela

        private ObservableCollection<ListInPostShipXFull> wyswietloneListy;

        public ObservableCollection<ListInPostShipXFull> WyswietloneListy
        {
            get => wyswietloneListy;
            private set
            {
                // ObservableCollection keeps reference equality, so assigning a new collection
                // with the same items still raises all notifications.
                if (Equals(wyswietloneListy, value))
                    return;

                // The class refreshes the table by assigning a whole new collection rather than
                // clearing it, and the change is announced for the four commands that act on the
                // shown rows.
                wyswietloneListy = value;

                RaisePropertyChanged(() => GenerujDokumentPrzekazaniaPaczek);
                RaisePropertyChanged(() => WydrukujListy);
                RaisePropertyChanged(() => DrukujListyZbiorczo);
                RaisePropertyChanged(() => AnulkujPrzesylkeZAktualnych);
                RaisePropertyChanged(() => WyswietloneListy);
            }

        }

        private ListInPostShipXFull wybranyList;

        /// <summary>
        /// Current table row, separate from the Zaznaczony checkboxes; only single-label printing
        /// and cancellation read it.
        /// </summary>
        public ListInPostShipXFull WybranyList
        {
            get => wybranyList;
            set
            {
                if (Equals(wybranyList, value))
                    return;

                wybranyList = value;

                RaisePropertyChanged(() => WydrukujEtykieteDoZaznaczonegoListu);
                RaisePropertyChanged(() => AnulkujPrzesylkeZAktualnych);
                RaisePropertyChanged(() => WybranyList);
            }
        }
        #endregion

        #region Konta

        private ObservableCollection<KontoInPostShipX> dostepneKonta;

        public ObservableCollection<KontoInPostShipX> DostepneKonta
        {
            get => dostepneKonta;
            set
            {
                if (Equals(dostepneKonta, value))
                    return;

                dostepneKonta = value;

                RaisePropertyChanged(() => OtowrzUstawieniaDostepu);
                RaisePropertyChanged(() => DostepneKonta);
            }
        }

        private KontoInPostShipX wybraneKonto;

        /// <summary>
        /// Changing the selection only raises notifications; _api stays bound to the previous
        /// account until WybranoKonto executes.
        /// </summary>
        public KontoInPostShipX WybraneKonto
        {
            get => wybraneKonto;
            set
            {
                if (Equals(wybraneKonto, value))
                    return;

                wybraneKonto = value;

                RaisePropertyChanged(() => WybranoKonto);
                RaisePropertyChanged(() => PobierzListy);
                RaisePropertyChanged(() => OtowrzUstawieniaDostepu);
                RaisePropertyChanged(() => DodajListReczny);
                RaisePropertyChanged(() => WybraneKonto);
            }
        }

        #endregion

        #region List ręczny

        private ObservableCollection<MetodaEksportu> dostepneMetodyListuRecznego;

        public ObservableCollection<MetodaEksportu> DostepneMetodyListuRecznego
        {
            get => dostepneMetodyListuRecznego;
            set
            {
                if (Equals(dostepneMetodyListuRecznego, value))
                    return;

                dostepneMetodyListuRecznego = value;

                RaisePropertyChanged(() => DostepneMetodyListuRecznego);
            }
        }

        private MetodaEksportu wybranaMetodaListuRecznego;

        /// <summary>
        /// Its Metoda decides which shipment type DodajListReczny creates.
        /// </summary>
        public MetodaEksportu WybranaMetodaListuRecznego
        {
            get => wybranaMetodaListuRecznego;
            set
            {
                if (Equals(wybranaMetodaListuRecznego, value))
                    return;

                wybranaMetodaListuRecznego = value;

                RaisePropertyChanged(() => DodajListReczny);
                RaisePropertyChanged(() => WybranaMetodaListuRecznego);
            }
        }
        #endregion


        #endregion

        #region Komendy

        /// <summary>
        /// Each read creates a new command; its CanExecute requires a selected account.
        /// </summary>
        public ICommand WybranoKonto => new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);

        public bool CanWybranoKontoExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// Clears the table and rebuilds the API client from the selected account's token; with no
        /// selection it falls back to an empty token and a new empty account, so _api is never left
        /// null.
        /// </summary>
        public void WybranoKontoExecute()
        {
            WyswietloneListy = new ObservableCollection<ListInPostShipXFull>();

            IKomunikacjaShipX komunikacjaApi = new KomunikacjaShipX(WybraneKonto?.Token??string.Empty);

            _api = new InPostApiShipXService(WybraneKonto??new KontoInPostShipX(), komunikacjaApi, _katalogZapisuEtykiet);
        }

        public ICommand PobierzListy
        {
            get
            {
                return new RelayCommand(
                    PobierzListyExecute,
                    CanPobierzListyExecute
                );
            }
        }

        bool CanPobierzListyExecute()
        {
            // Needs both a working database connection and an account, so PobierzListyExecute can
            // read WybraneKonto.Id; a null _historia counts as no connection.
            return (_historia?.CzyPolaczeniePrawidlowe??false)&& WybraneKonto!=null;
        }

        void PobierzListyExecute()
        {
            // Cleared first, then replaced by a new collection built from the query result rather
            // than filled in place.
            WyswietloneListy = new ObservableCollection<ListInPostShipXFull>();

            // The two flags come from the chosen download filter: with BezManifestu the call is
            // GetListy(0, true, false, DataOd, DataDo, account id), with Wszystkie it is
            // GetListy(0, false, true, ...), and any other value passes false for both.
            var lista=_historiaShipX.GetListy(
                0,
                Filtry.InPostShipXWybranyFiltrPobierania==BezManifestu,
                Filtry.InPostShipXWybranyFiltrPobierania==Wszystkie,
                DataOd,
                DataDo,
                WybraneKonto.Id);

            WyswietloneListy = new ObservableCollection<ListInPostShipXFull>(lista.ToArray());
        }
        #region generuj dokument

        public ICommand GenerujDokumentPrzekazaniaPaczek
        {
            get
            {
                return new RelayCommand(
                    GenerujDokumentPrzekazaniaPaczekExecute,
                    CanGenerujDokumentPrzekazaniaPaczekExecute
                );
            }
        }

        bool CanGenerujDokumentPrzekazaniaPaczekExecute()
        {
            // Checks only the connection; an empty selection is handled inside the execute method
            // with a message.
            return _historia?.CzyPolaczeniePrawidlowe ?? false;
        }

        void GenerujDokumentPrzekazaniaPaczekExecute()
        {
            // Works on rows whose checkbox is set, not on WybranyList.
            var zaznaczoneList = WyswietloneListy.Where(x => x.Zaznaczony).ToList();

            if (zaznaczoneList.Any())
            {
                var idShipX = zaznaczoneList.Select(x => x.IdShpX).ToList();

                // One manifest request covers all checked shipments, identified by their ShipX
                // ids.
                var odpowiedz = _api.PrzygotujManifest(idShipX);

                if (odpowiedz.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    // One timestamp is shared by every closed row and its stored closing status,
                    // so all rows of one manifest get the same closing time; the text form uses
                    // the current culture's short date and short time.
                    DateTime teraz = DateTime.Now;
                    string dataTekst = $"{teraz.ToShortDateString()} {teraz.ToShortTimeString()}";

                    foreach (var list in zaznaczoneList)
                    {
                        // The row is updated in memory first, then its closing status is written
                        // to the history as the PP_PMA status name together with the row's
                        // NumerZamkniecia.
                        list.SetZamkniecie(dataTekst, teraz);
                        _historia.SetStatusZamkniecia(list.ID, StatusAplikacji.PP_PMA.ToString(), teraz, list.NumerZamkniecia);
                    }

                    var listyId = zaznaczoneList.Select(x => x.ID).ToList();
                    // The notification records the local row ids (ID, not IdShpX) together with
                    // the logged-in user's id.
                    _powiadomienia.DodajNowePrzygotowanieManifestu(listyId, AdminPrefs.Instance.GetIdZalogowanego());

                    // Each returned file is printed separately, using the DPP printer name, copy
                    // count and send-to-printer flag from _ustWydruku.
                    foreach (var plik in odpowiedz.Pliki)
                    {
                        // The name is built from the current date and time down to milliseconds,
                        // and the clock is read again for each file.
                        string nazwaPliku = $"inpost_dpp_{DateTime.Now:yyyyMMdd}" +
                                            $"_{DateTime.Now:hhmmssfff}";
                        Drukowanie.WydrukujDpp(plik.Zawartosc, nazwaPliku,
                            _ustWydruku.WysylajDppDoDrukarki, _ustWydruku.NazwaDrukarkiDpp, _ustWydruku.LiczbaKopiiDpp,
                            AdminPrefs.Instance.ProgramDoWydruku);
                    }
                }
                else
                {
                    // For any status other than Pobrano nothing is closed, recorded or printed;
                    // the shown error carries the joined API errors plus the raw request and
                    // response.
                    WyswietlenieBleduService.Wyswietl(
                        new KomunikatZOpisemException(
                            "Przy pobieraniu manifestu w api InPost ShipX wystąpiły błędy:" +
                            Environment.NewLine +
                            Laczenie.ZlaczStringi(odpowiedz.Bledy, Environment.NewLine),
                            odpowiedz.Request, odpowiedz.Response,
                            null)
                        );
                }
            }
            else
            {
                _messageService.Show("Zaznacz listy do załaczenia na manifeście.",
                    "Przygotowanie manifestu",
                    MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        
        #endregion

        public ICommand WydrukujListy
        {
            get
            {
                // CanExecute is always true; an empty selection is reported inside the execute
                // method.
                return new RelayCommand(
                    WydrukujListyExecute,
                    () => true
                );
            }
        }

        private void WydrukujListyExecute()
        {
            // Uses the checked rows; each one is fetched and printed with its own API call.
            var zazaczoneWierszeLista = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (zazaczoneWierszeLista.Any())
            {
                foreach (var list in zazaczoneWierszeLista)
                {
                    // Label format and kind come from the print settings.
                    var odpowiedz = _api.PobierzEtykiete(list.IdShpX, list.NumerListu, _ustWydruku.FormatEtykiety, _ustWydruku.RodzajEtykiety);

                    if (odpowiedz.Status == StatusPobraniaEtykiety.Pobrano)
                    {
                        DrukujEtykietePojedyncza(odpowiedz.Plik);
                    }
                    else
                    {
                        // A failed fetch shows a message for that row and the loop goes on with
                        // the remaining rows, so several failures give several message boxes.
                        _messageService.Show("Nie udało się pobrać etykiet: " + Environment.NewLine + Laczenie.ZlaczStringi(odpowiedz.Bledy, Environment.NewLine), "Wydruk listów",
                            MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }

            }
            else
            {
                _messageService.Show("Nie zaznaczono żadnych pozycji do wydruku", "Drukowanie LP", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public ICommand DrukujListyZbiorczo => new RelayCommand(DrukujListyZbiorczoExecute, () => true);
        public void DrukujListyZbiorczoExecute()
        {
            // Only ShipX ids are needed for the combined request.
            var zazaczoneWierszeListaIdShipX = WyswietloneListy.Where(x => x.Zaznaczony).Select(x=>x.IdShpX).ToList();

            if (zazaczoneWierszeListaIdShipX.Any())
            {
                // One request for all checked rows; the response can hold several files in Pliki,
                // and each is printed by DrukujEtykietyZbiorczo.
                var odpowiedz = _api.PobierzEtykietyZbiorczo(zazaczoneWierszeListaIdShipX, _ustWydruku.FormatEtykiety);
                if (odpowiedz.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    DrukujEtykietyZbiorczo(odpowiedz.Pliki);
                }
                else
                {
                    _messageService.Show(
                        "Nie udało się pobrać etykiet" + Environment.NewLine +
                        Laczenie.ZlaczStringi(odpowiedz.Bledy, Environment.NewLine), "Wydruk etykiet", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            else
            {
                _messageService.Show("Nie zaznaczono żadnych pozycji do wydruku", "Drukowanie LP", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public ICommand WydrukujEtykieteDoZaznaczonegoListu
        {
            get { return new RelayCommand(WydrukujEtykieteDoZaznaczonegoListuExecute, CanWydrukujEtykieteDoZaznaczonegoListuExecute); }
        }

        /// <summary>
        /// Enabled only when a table row is selected; checkboxes play no part here.
        /// </summary>
        private bool CanWydrukujEtykieteDoZaznaczonegoListuExecute()
        {
            return WybranyList != null;
        }

        private void WydrukujEtykieteDoZaznaczonegoListuExecute()
        {
            // Same fetch as in WydrukujListyExecute, but for WybranyList only, with a single
            // message on failure.
            var odpowiedz = _api.PobierzEtykiete(WybranyList.IdShpX, WybranyList.NumerListu, _ustWydruku.FormatEtykiety, _ustWydruku.RodzajEtykiety);
            if (odpowiedz.Status == StatusPobraniaEtykiety.Pobrano)
            {
                DrukujEtykietePojedyncza(odpowiedz.Plik);
            }
            else
            {
                _messageService.Show("Nie udało się wydrukować etykiety: " + Environment.NewLine + Laczenie.ZlaczStringi(odpowiedz.Bledy, Environment.NewLine),
                    "Wydruk etykiety",
                    MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public ICommand AnulkujPrzesylkeZAktualnych
        {
            get { return new RelayCommand(AnulkujPrzesylkeZAktualnychExecute, CanAnulkujPrzesylkeZAktualnychExecute); }
        }

        private bool CanAnulkujPrzesylkeZAktualnychExecute()
        {
            // Needs a database connection because AnulujPrzesylke also deletes the row from the
            // history.
            return (_historia?.CzyPolaczeniePrawidlowe??false) && WybranyList != null;
        }

        private void AnulkujPrzesylkeZAktualnychExecute()
        {
            // Cancellation runs only after the user confirms.
            if (_messageService.Show("Czy na pewno chcesz anulować przesyłkę?", "Anulowanie", MessageBoxButton.YesNo,
                    MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // The row leaves the table only when AnulujPrzesylke reports that the history
                // deletion succeeded; otherwise it stays visible.
                if (AnulujPrzesylke(WybranyList))
                {
                    WyswietloneListy.Remove(WybranyList);
                }
            }
        }

        /// <summary>
        /// Cancels the shipment in ShipX first and then deletes the local row, returning whatever
        /// the local deletion returned. If ShipX refuses, the user sees its errors and may still
        /// delete the local row; declining returns false without touching the history.
        /// </summary>
        private bool AnulujPrzesylke(ListInPostShipXFull listDoAnulowania)
        {
            // The permission check runs before any remote or local change.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.InPostShipXUsuwanieListu);

            bool czyPomyslnieAnulowana = false;

            string bledy = string.Empty;
            bool czyPomyslnieAnulowanaWInPost = _api.UsunList(listDoAnulowania.IdShpX, out bledy);

            if (czyPomyslnieAnulowanaWInPost)
            {
                // The logged-in user's id is passed with the deletion.
                czyPomyslnieAnulowana = _historia.UsunList(listDoAnulowania.ID, AdminPrefs.Instance.GetIdZalogowanego());
            }
            else
            {
                czyPomyslnieAnulowana = false;

                if (_messageService.Show("Nie udało się anulować przesyłki." +
                                         Environment.NewLine +
                                         bledy + Environment.NewLine +
                                         "Czy chcesz usunąć list z bazy PP2?", "Anulowanie przesyłki",
                        MessageBoxButton.YesNo,
                        MessageBoxImage.Information) ==
                    MessageBoxResult.Yes)
                {
                    czyPomyslnieAnulowana = _historia.UsunList(listDoAnulowania.ID,
                        AdminPrefs.Instance.GetIdZalogowanego());
                }
            }

            return czyPomyslnieAnulowana;
        }

        #endregion

        #region Wydruki
        #region Komendy

        /// <summary>
        /// Wyświetla okno do ustawień wydruku
        /// </summary>
        public ICommand OtworzUstawieniaWydruku
        {
            get
            {
                return new RelayCommand
                    (
                        OtworzUstawieniaWydrukuExecute,
                        () => true
                        );
            }
        }

        /// <summary>
        /// Wykonuje otwarcie okna do ustawień wydruku
        /// </summary>
        public void OtworzUstawieniaWydrukuExecute()
        {
            // The permission check runs before the window opens.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.InPostShipXUstawieniaWydruku);

            // The window edits a fresh copy read from the settings file, not _ustWydruku, so
            // unsaved edits never reach this view model.
            UstawieniaWydrukuInPostShipXViewModel uwidm = new UstawieniaWydrukuInPostShipXViewModel(_bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuInPostShipX>(UstawieniaWydrukuInPostShipX.NAZWA_PLIKU));
            _windowService.ShowWindow(uwidm, "ShipX - wydruki");

            // Only a CzyZapisany equal to true keeps the edits: they replace _ustWydruku and are
            // written back to the file, so later prints use them straight away.
            if (uwidm.CzyZapisany == true)
            {
                _ustWydruku = uwidm.Ustawienia;
                _bazaUstawienPlikowych.DoPliku(_ustWydruku);
            }
        }
        #endregion
        #endregion
        #region Konta

        public ICommand OtowrzUstawieniaDostepu => new RelayCommand(OtowrzUstawieniaDostepuExecute, () => true);

        public void OtowrzUstawieniaDostepuExecute()
        {
            // The permission check runs before the accounts window opens.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.InPostShipXUstawieniaKonta);
            KontaInPostShipXViewModel kivm = new KontaInPostShipXViewModel(_bazaUstawien);
            _windowService.ShowWindow(kivm, "InPost ShipX - konta");
            if (kivm.CzyZapisany == true)
            {
                // After the accounts window saves, the accounts are read again for the current
                // profile, and the earlier selection is matched by Id in the new list.
                _ustawienia = _historia.PobierzUstawienieAktualnegoProfilu<KontaInPostShipX>(RodzajUstawienia.InPostShipXKonta);

                DostepneKonta = new ObservableCollection<KontoInPostShipX>(_ustawienia.Konta);

                if (WybraneKonto != null)
                {
                    // The lambda still sees the old WybraneKonto, because the assignment happens
                    // after FirstOrDefault; the result is null if that account no longer exists.
                    // _api is not rebuilt here and keeps the old account until WybranoKonto runs.
                    WybraneKonto = DostepneKonta.FirstOrDefault(x => x.Id == WybraneKonto.Id);
                }
            }
        }

        #endregion

        #region List ręczny
        public ICommand DodajListReczny
        {
            get
            {
                return new RelayCommand(
                    DodajListRecznyExecute,

                    CanDodajListRecznyExecute

                );
            }
        }

        public bool CanDodajListRecznyExecute()
        {
            // Both an account and a shipment type must be chosen.
            return WybraneKonto!=null && WybranaMetodaListuRecznego!=null;
        }

        public void DodajListRecznyExecute()
        {
            // The permission check comes before the null checks.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.InPostShipXDodanieRecznego);
            // Repeats the CanExecute conditions because the method is public and can be called
            // without going through the command.
            if (WybraneKonto == null)
            {
                _messageService.Show("Wybierz konto dostępowe z listy rozwijanej", "List ręczny", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            if (WybranaMetodaListuRecznego == null)
            {
                _messageService.Show("Najpierw wybierz rodzaj listu, który ma być utworzony", "List ręczny", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }


            // All five cases share this source-data object and the history writer created below.
            DaneZrodla dz = DaneZrodla.Reczne();

            IZapisywanieDanychListu zapisywacz = ZapisywanieDanychListuFactory.GetDlaPP(_bazaUstawien, _historia);

            switch (WybranaMetodaListuRecznego.Metoda)
            {
                case MetodaEksportuEnum.InPostShipXKurier:
                    // Courier template: one parcel with zero weight and dimensions and no Szablon
                    // set, the KurierStandard service, PLN as the currency of Pobranie and
                    // Ubezpieczenie, the sender copied from the account and an empty receiver.
                    var listRecznyKurier = new ListInPostKurier();
                    listRecznyKurier.ZapiszDaneZrodla(dz, DateTime.Now, WybraneKonto);
                    listRecznyKurier.UslugiDodatkowe = new UslugiDodatkoweShipX();
                    listRecznyKurier.Nadawca = WybraneKonto.Nadawca;
                    listRecznyKurier.Odbiorca = new KontrahentInPostShipX();
                    listRecznyKurier.Podpaczki.Add(new PodpaczkaInPostShipX() { Waga = 0, Dlugosc = 0, Szerokosc = 0, Wysokosc = 0 });
                    listRecznyKurier.MetodaEksportu = WybranaMetodaListuRecznego.Metoda;
                    listRecznyKurier.Usluga = UslugaInPostShipX.KurierStandard;
                    listRecznyKurier.Pobranie = new KwotaInPost();
                    listRecznyKurier.Pobranie.Waluta = "PLN";
                    listRecznyKurier.Ubezpieczenie = new KwotaInPost();
                    listRecznyKurier.Ubezpieczenie.Waluta = "PLN";

                    // The rest is left to ZapiszList, which gets the account, both settings
                    // objects, the services and the writer; every case passes the same arguments
                    // apart from the list itself.
                    InPostShipXEksportService.ZapiszList(listRecznyKurier, _historia, true, false,
                    _ustawienia, WybraneKonto,
                    _ustWydruku,
                     _windowService,
                    _katalogZapisuEtykiet, _messageService, _wyszukiwarkaKontrahentow, zapisywacz, _wyborOpakowan, _bazaUstawien);

                    break;


                case MetodaEksportuEnum.InPostShipXPaczkomaty:
                    // Both parcel-locker types start their single parcel with Szablon "A", unlike
                    // the courier and Polecony types.
                    var listRecznyPaczkomaty = new ListInPostPaczkomaty();
                    listRecznyPaczkomaty.ZapiszDaneZrodla(dz, DateTime.Now, WybraneKonto);

                    listRecznyPaczkomaty.Nadawca = WybraneKonto.Nadawca;
                    listRecznyPaczkomaty.Odbiorca = new KontrahentInPostShipX();
                    listRecznyPaczkomaty.Podpaczki.Add(new PodpaczkaInPostShipX()
                    { Szablon = "A", Waga = 0, Dlugosc = 0, Szerokosc = 0, Wysokosc = 0 });
                    listRecznyPaczkomaty.MetodaEksportu = WybranaMetodaListuRecznego.Metoda;
                    listRecznyPaczkomaty.Usluga = UslugaInPostShipX.PaczkomatyStandard;
                    listRecznyPaczkomaty.Pobranie = new KwotaInPost();
                    listRecznyPaczkomaty.Pobranie.Waluta = "PLN";
                    listRecznyPaczkomaty.Ubezpieczenie = new KwotaInPost();
                    listRecznyPaczkomaty.Ubezpieczenie.Waluta = "PLN";

                    InPostShipXEksportService.ZapiszList(listRecznyPaczkomaty, _historia, true, false,
                        _ustawienia, WybraneKonto,
                        _ustWydruku,
                         _windowService,
                        _katalogZapisuEtykiet, _messageService, _wyszukiwarkaKontrahentow, zapisywacz, _wyborOpakowan, _bazaUstawien);

                    break;


                case MetodaEksportuEnum.InPostShipXAllegroPaczkomaty:
                    // Same setup as the plain parcel-locker case except for the PaczkomatyAllegro
                    // service.
                    var inPostPaczkomatyAllegro = new ListInPostPaczkomatyAllegro();
                    inPostPaczkomatyAllegro.ZapiszDaneZrodla(dz, DateTime.Now, WybraneKonto);

                    inPostPaczkomatyAllegro.Nadawca = WybraneKonto.Nadawca;
                    inPostPaczkomatyAllegro.Odbiorca = new KontrahentInPostShipX();
                    inPostPaczkomatyAllegro.Podpaczki.Add(new PodpaczkaInPostShipX()
                    { Szablon = "A", Waga = 0, Dlugosc = 0, Szerokosc = 0, Wysokosc = 0 });
                    inPostPaczkomatyAllegro.MetodaEksportu = WybranaMetodaListuRecznego.Metoda;
                    inPostPaczkomatyAllegro.Usluga = UslugaInPostShipX.PaczkomatyAllegro;
                    inPostPaczkomatyAllegro.Pobranie = new KwotaInPost();
                    inPostPaczkomatyAllegro.Pobranie.Waluta = "PLN";
                    inPostPaczkomatyAllegro.Ubezpieczenie = new KwotaInPost();
                    inPostPaczkomatyAllegro.Ubezpieczenie.Waluta = "PLN";

                    InPostShipXEksportService.ZapiszList(inPostPaczkomatyAllegro, _historia, true, false,
                        _ustawienia, WybraneKonto,
                        _ustWydruku,
                         _windowService,
                        _katalogZapisuEtykiet, _messageService, _wyszukiwarkaKontrahentow, zapisywacz, _wyborOpakowan, _bazaUstawien);

                    break;

                case MetodaEksportuEnum.InPostShipXAllegroKurier:
                    // Allegro courier variant: an empty Szablon and the KurierAllegro service.
                    var inPostKurierAllegro = new ListInPostShipXKurierAllegro();
                    inPostKurierAllegro.ZapiszDaneZrodla(dz, DateTime.Now, WybraneKonto);

                    inPostKurierAllegro.Nadawca = WybraneKonto.Nadawca;
                    inPostKurierAllegro.Odbiorca = new KontrahentInPostShipX();
                    inPostKurierAllegro.Podpaczki.Add(new PodpaczkaInPostShipX()
                    { Szablon = string.Empty, Waga = 0, Dlugosc = 0, Szerokosc = 0, Wysokosc = 0 });
                    inPostKurierAllegro.MetodaEksportu = WybranaMetodaListuRecznego.Metoda;
                    inPostKurierAllegro.Usluga = UslugaInPostShipX.KurierAllegro;
                    inPostKurierAllegro.Pobranie = new KwotaInPost();
                    inPostKurierAllegro.Pobranie.Waluta = "PLN";
                    inPostKurierAllegro.Ubezpieczenie = new KwotaInPost();
                    inPostKurierAllegro.Ubezpieczenie.Waluta = "PLN";

                    InPostShipXEksportService.ZapiszList(inPostKurierAllegro, _historia, true, false,
                        _ustawienia, WybraneKonto,
                        _ustWydruku,
                         _windowService,
                        _katalogZapisuEtykiet, _messageService, _wyszukiwarkaKontrahentow, zapisywacz, _wyborOpakowan, _bazaUstawien);

                    break;

                case MetodaEksportuEnum.InPostShipXAllegroPolecony:
                    // Uses an empty Szablon and the PoleconyAllegro service.
                    var inPostMiniPaczkaAllegro = new ListInPostMiniPaczkaAllegro();
                    inPostMiniPaczkaAllegro.ZapiszDaneZrodla(dz, DateTime.Now, WybraneKonto);

                    inPostMiniPaczkaAllegro.Nadawca = WybraneKonto.Nadawca;
                    inPostMiniPaczkaAllegro.Odbiorca = new KontrahentInPostShipX();
                    inPostMiniPaczkaAllegro.Podpaczki.Add(new PodpaczkaInPostShipX()
                    { Szablon = string.Empty, Waga = 0, Dlugosc = 0, Szerokosc = 0, Wysokosc = 0 });
                    inPostMiniPaczkaAllegro.MetodaEksportu = WybranaMetodaListuRecznego.Metoda;
                    inPostMiniPaczkaAllegro.Usluga = UslugaInPostShipX.PoleconyAllegro;
                    inPostMiniPaczkaAllegro.Pobranie = new KwotaInPost();
                    inPostMiniPaczkaAllegro.Pobranie.Waluta = "PLN";
                    inPostMiniPaczkaAllegro.Ubezpieczenie = new KwotaInPost();
                    inPostMiniPaczkaAllegro.Ubezpieczenie.Waluta = "PLN";

                    InPostShipXEksportService.ZapiszList(inPostMiniPaczkaAllegro, _historia, true, false,
                        _ustawienia, WybraneKonto,
                        _ustWydruku,
                         _windowService,
                        _katalogZapisuEtykiet, _messageService, _wyszukiwarkaKontrahentow, zapisywacz, _wyborOpakowan, _bazaUstawien);
                    break;

            }

        }
        #endregion
        #region Wydruki

        /// <summary>
        /// Single-file form of the method below; the name then carries a count of 1.
        /// </summary>
        private void DrukujEtykietyZbiorczo(ZwroconaEtykieta etykieta)
        {
            DrukujEtykietyZbiorczo(new List<ZwroconaEtykieta> { etykieta });
        }

        /// <summary>
        /// Every file gets the same name, built from the number of files returned, so two files
        /// both print as inpost_zbiorcza_2. It passes false and an empty printer name instead of
        /// the _ustWydruku label printer, while the copy path, copy mode and print program come
        /// from AdminPrefs.
        /// </summary>
        private void DrukujEtykietyZbiorczo(List<ZwroconaEtykieta> etykiety)
        {
            foreach (var plik in etykiety)
            {
                    Drukowanie.WydrukujEtykietePdf(plik.Zawartosc, $"inpost_zbiorcza_{etykiety.Count}",false,string.Empty,
                        AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                        AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                        AdminPrefs.Instance.ProgramDoWydruku);
            }
        }

        /// <summary>
        /// Single-label wrapper over the list form below.
        /// </summary>
        private void DrukujEtykietePojedyncza(ZwroconaEtykieta plik)
        {
            DrukujEtykietePojedyncza(new List<ZwroconaEtykieta>() { plik });
        }

        /// <summary>
        /// Each file is named by its NumerPaczki and handed over with the send-to-printer flag and
        /// label printer name from _ustWydruku; the copy path, copy mode and print program come
        /// from AdminPrefs.
        /// </summary>
        private void DrukujEtykietePojedyncza(List<ZwroconaEtykieta> pliki)
        {
            foreach (var plik in pliki)
            {
                Drukowanie.WydrukujEtykietePdf(plik.Zawartosc, plik.NumerPaczki,
                    _ustWydruku.WysylajEtykieteDoDrukarki,
                    _ustWydruku.NazwaDrukarkiEtykiet,
                    AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                    AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                    AdminPrefs.Instance.ProgramDoWydruku);
            }
        }
        #endregion
    }
}
