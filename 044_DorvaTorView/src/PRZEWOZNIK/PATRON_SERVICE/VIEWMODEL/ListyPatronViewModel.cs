/*
 * A WPF view model that lists one carrier account's shipment lists and runs the account's actions
 * on them. The main constructor reads the account settings from the current profile, selects the
 * default account and builds a `PatronApiService` for it; that client is then used by the
 * manifest, label and cancel commands. Lists are read from `_historia`, filtered by date range,
 * manifest state and account. Results of carrier calls are written back to the history store, the
 * notification service and the printer. Print settings are read once and cached until the print
 * settings dialog is closed.
 */
using DevExpress.Xpf.Core;
using DorvaTor.External.PatronService;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.VIEW;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Web;

namespace DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.VIEWMODEL
{
    public class ListyPatronViewModel : COMON.VIEW.ListyViewModelBase
    {
        #region Variables

        /// <summary>
        /// Account settings of the current profile; read in the constructor and read again after
        /// the access settings dialog closes.
        /// </summary>
        KontaPatron _ustawienia;
        /// <summary>
        /// Print settings, read on first use by any print path and cached; the print settings
        /// dialog replaces them.
        /// </summary>
        UstawieniaWydrukuPatronService _ustWydruku;
        /// <summary>
        /// Carrier API client bound to one account; `WybranoKontoExecute` replaces it whenever the
        /// account choice is applied.
        /// </summary>
        PatronApiService _api;

        IMessageBoxService _messageService;
        IWindowService _windowService;
        /// <summary>
        /// Receives the same `Historia` object as `_historia` in the main constructor; it is passed
        /// on separately when a manual list is saved.
        /// </summary>
        IHistoriaSlownikPaczek _slownikPaczek;
        IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        IZapisywanieDanychListu _zapisywarkaDanychListu;
        IPowiadomieniaService _powiadomienia;

        private ObservableCollection<ListPatron> wyswietloneListy;
        private ListPatron wybranyList;
        private ObservableCollection<KontoPatron> dostepneKonta;
        private KontoPatron wybraneKonto;

        #endregion

        #region Constructors

        /// <summary>
        /// Only prepares the empty collections and the date range; services, accounts and `_api`
        /// stay unset.
        /// </summary>
        public ListyPatronViewModel()
        {
            Inicjalizacja();
        }

        public ListyPatronViewModel(Historia historia, FiltryAplikacji filtry, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarkaDanychListu, IPowiadomieniaService powiadomienia)
        {
            // Services are stored before `Inicjalizacja` and the settings read, because the steps
            // below use `_historia` and `Filtry`.
            _historia = historia;
            Filtry = filtry;
            _windowService = windowService;
            _messageService = messageService;
            _slownikPaczek = historia;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _zapisywarkaDanychListu = zapisywarkaDanychListu;
            _powiadomienia = powiadomienia;

            Inicjalizacja();

            // The cast to `HistoriaPp` is needed to read profile settings; `?.` only covers a null
            // `_historia`.
            _ustawienia = ((HistoriaPp)_historia)?.PobierzUstawienieAktualnegoProfilu<KontaPatron>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.PatronServiceKonta);

            #region Przygotowanie kont

            DostepneKonta = new ObservableCollection<KontoPatron>(_ustawienia.Konta);
            // If there is no default account, the lookup is made with an empty id rather than
            // dereferencing a null.
            WybraneKonto = _ustawienia.GetKonto(_ustawienia.GetDomyslneKonto()?.Id ?? String.Empty);

            // The `WybraneKonto` setter only raises notifications, so this call is what builds
            // `_api` for the starting account before any print or cancel command can run.
            WybranoKontoExecute();

            #endregion

            #region Przygotowanie filtrów

            // Replaces the empty collection made in `Inicjalizacja` with the two fetch filters
            // that `PobierzListyExecute` compares against.
            FiltrPobierania = new ObservableCollection<string>()
            {
                Wszystkie,
                BezManifestu
            };

            // The date filter options are assigned first, then the one stored in `Filtry` is
            // applied.
            PrzypiszWszystkieFiltryDat();
            ZmienUstawienieDatyExecute(Filtry.PatronServiceWybranyFiltrDaty);

            #endregion
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shared by both constructors; sets the default range to the last 30 days, e.g. DataOd is
        /// today's midnight minus 30 days and DataDo is today's midnight.
        /// </summary>
        void Inicjalizacja()
        {
            WyswietloneListy = new ObservableCollection<ListPatron>();
            FiltrPobierania = new ObservableCollection<string>();
           
            DataOd = DateTime.Today.AddDays(-30);
            DataDo = DateTime.Today;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Only replacing the whole collection goes through this setter; removing a row from the
        /// existing collection, as cancellation does, raises none of these notifications.
        /// </summary>
        public ObservableCollection<ListPatron> WyswietloneListy
        {
            get
            {
                return wyswietloneListy;
            }

            private set
            {
                if (Equals(wyswietloneListy, value))
                {
                    return;
                }

                wyswietloneListy = value;
                // Each command property creates a new `RelayCommand` on every read, so raising its
                // name makes bindings fetch a fresh command and query its `CanExecute` again
                // against the new list.
                OnPropertyChanged(nameof(GenerujDokumentPrzekazaniaPaczek));
                OnPropertyChanged(nameof(WydrukujListyDoWydania));
                OnPropertyChanged(nameof(AnulkujPrzesylkeZAktualnych));
                OnPropertyChanged(nameof(WyswietloneListy));
            }
        }

        public ListPatron WybranyList
        {
            get
            {
                return wybranyList;
            }

            set
            {
                if (Equals(wybranyList, value))
                {
                    return;
                }

                // Label printing and cancellation both act on this highlighted row, so their
                // commands are re-announced.
                wybranyList = value;
                OnPropertyChanged(nameof(WydrukujEtykieteDoZaznaczonegoListu));
                OnPropertyChanged(nameof(AnulkujPrzesylkeZAktualnych));
                OnPropertyChanged(nameof(WybranyList));
            }
        }

        public ObservableCollection<KontoPatron> DostepneKonta
        {
            get
            {
                return dostepneKonta;
            }

            set
            {
                if (Equals(dostepneKonta, value))
                {
                    return;
                }

                dostepneKonta = value;
                OnPropertyChanged(nameof(DostepneKonta));
            }
        }

        public KontoPatron WybraneKonto
        {
            get
            {
                return wybraneKonto;
            }

            set
            {
                if (Equals(wybraneKonto, value))
                {
                    return;
                }

                // Fetching and manual entry need an account, so their commands are refreshed; the
                // API client itself is rebuilt only by `WybranoKontoExecute`.
                wybraneKonto = value;
                OnPropertyChanged(nameof(WybranoKonto));
                OnPropertyChanged(nameof(PobierzListy));
                OnPropertyChanged(nameof(DodajListReczny));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }

        public ICommand WybranoKonto => new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);

        public bool CanWybranoKontoExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// Clears the shown lists so rows from the previous account are not acted on with the new
        /// account's client.
        /// </summary>
        public void WybranoKontoExecute()
        {
            WyswietloneListy = new ObservableCollection<ListPatron>();

            if (WybraneKonto != null)
            {
                _api = new PatronApiService(WybraneKonto);
            }
            else
            {
                // With no account, a blank `KontoPatron` is used, so `_api` is never left null
                // after this method.
                _api = new PatronApiService(new KontoPatron());
            }
        }

        public ICommand PobierzListy => new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);

        private bool CanPobierzListyExecute()
        {
            return ((HistoriaPp)_historia)?.CzyPolaczeniePrawidlowe == true && WybraneKonto != null;
        }

        private void PobierzListyExecute()
        {
            // Clearing first and then assigning the result means both steps pass through the
            // setter and refresh the dependent commands.
            WyswietloneListy = new ObservableCollection<ListPatron>();

            // The chosen filter becomes two flags: "BezManifestu" gives (true, false) and
            // "Wszystkie" gives (false, true); results are restricted to the selected account's
            // id.
            List<ListPatron> nowe = _historia.GetListyPatron(0, Filtry.PatronServiceWybranyFiltrPobierania == BezManifestu, Filtry.PatronServiceWybranyFiltrPobierania == Wszystkie, DataOd, DataDo, WybraneKonto.Id);

            WyswietloneListy = new ObservableCollection<ListPatron>(nowe.ToArray());
        }

        public ICommand GenerujDokumentPrzekazaniaPaczek => new RelayCommand(GenerujDokumentPrzekazaniaPaczekExecute, CanGenerujDokumentPrzekazaniaPaczekExecute);

        private bool CanGenerujDokumentPrzekazaniaPaczekExecute()
        {
            // Enabled whenever any row is shown; the checked rows are checked only when the
            // command runs.
            return ((HistoriaPp)_historia)?.CzyPolaczeniePrawidlowe == true && WyswietloneListy.Any();
        }

        private void GenerujDokumentPrzekazaniaPaczekExecute()
        {
            // Only rows whose checkbox is ticked are sent; `== true` also treats an unset value as
            // unticked.
            List<ListPatron> wybraneListy = WyswietloneListy.Where(st => st.Zaznaczony == true).ToList();
            if (wybraneListy.Any())
            {
                List<string> wybraneListyNumery = wybraneListy.Select(st => st.NumerListu).ToList();

                StanOdpowiedziPobraniaPliku odp = _api.PrzygotujManifest(wybraneListyNumery);

                // Lists are marked closed only after the carrier has returned the manifest file.
                if (odp.Status == DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano)
                {
                    #region Uaktualnienie listów

                    // One timestamp is taken so that the displayed closing text and the value
                    // stored in history match for every list in the batch.
                    DateTime dt = DateTime.Now;
                    string zamkniecie = $"{dt.ToShortDateString()} {dt.ToShortTimeString()}";
                    foreach (ListPatron lst in wybraneListy)
                    {
                        lst.SetZamkniecie(zamkniecie, dt);
                        // Each closed list is stored in history with status `Zakonczony`, the
                        // shared timestamp and its closing number.
                        _historia.SetStatusZamkniecia(lst.ID, StatusAplikacji.Zakonczony.ToString(), dt, lst.NumerZamkniecia);
                    }

                    #endregion

                    #region Powiadomienia

                    List<int> idWybraneListy = wybraneListy.Select(x => x.ID).ToList();
                    // The notification carries the IDs of all closed lists and the id of the
                    // logged-in user.
                    _powiadomienia.DodajNowePrzygotowanieManifestu(idWybraneListy, AdminPrefs.Instance.GetIdZalogowanego());

                    #endregion


                    if (_ustWydruku == null)
                    {
                        _ustWydruku = UstawieniaWydrukuPatronService.Odczytaj();
                    }

                    // The time part uses the 12-hour `hh` pattern, e.g. 14:05:09 becomes "020509".
                    string filename = "patron_dpp_" + DateTime.Now.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("hhmmss");

                    // The manifest content is printed or saved according to the cached settings:
                    // send-to-printer flag, printer name, copy count and print program.
                    Drukowanie.WydrukujDpp(odp.Plik.Zawartosc, filename, _ustWydruku.WysylajDppDoDrukarki, _ustWydruku.NazwaDrukarkiDpp, _ustWydruku.LiczbaKopiiDpp, AdminPrefs.Instance.ProgramDoWydruku);
                }
                else
                {
                    // The carrier's error messages are joined one per line under the header.
                    _messageService.Show($"Przy wydruku manifestu wystąpiły błędy:{Environment.NewLine}{Laczenie.ZlaczStringi(odp.Bledy, Environment.NewLine)}", "Wydruk manifestu", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                _messageService.Show("Zaznacz listy do załaczenia na manifeście.", "Przygotowanie manifestu", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Always enabled; an empty selection is reported by the execute method instead.
        /// </summary>
        public ICommand WydrukujListyDoWydania => new RelayCommand(WydrukujListyDoWydaniaExecute, () => { return true; });

        private void WydrukujListyDoWydaniaExecute()
        {
            List<string> wybraneListyNumery = WyswietloneListy.Where(lp => lp.Zaznaczony == true).Select(lp => lp.NumerListu).ToList();

            if (wybraneListyNumery.Any())
            {
                if (_ustWydruku == null)
                {
                    _ustWydruku = UstawieniaWydrukuPatronService.Odczytaj();
                }
                // In batch mode, one request fetches the labels for all ticked numbers, and any
                // failure stops the whole print with a single message.
                if (_ustWydruku.DrukujEtykietyWJadnymPliku)
                {
                    StanOdpowiedziPobraniaPlikow odp = _api.PobierzEtykietyZbiorczo(wybraneListyNumery);
                    if (odp.Status == DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano)
                    {
                        // A response can hold several files, and each one is printed separately
                        // under its parcel number.
                        foreach (var etyk in odp.Pliki)
                        {
                            Drukowanie.WydrukujEtykietePdf(etyk.Zawartosc, etyk.NumerPaczki, _ustWydruku.WysylajEtykieteDoDrukarki, _ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                        }
                    }
                    else
                    {
                        _messageService.Show($"Przy wydruku etykiet wystąpiły błędy:{Environment.NewLine}{Laczenie.ZlaczStringi(odp.Bledy, Environment.NewLine)}", "Wydruk etykiet", MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    
                }
                else
                {
                    // In per-list mode, every number is fetched on its own; a failure shows a
                    // message for that number and the loop continues with the next.
                    foreach (string numer in wybraneListyNumery)
                    {
                        StanOdpowiedziPobraniaPlikow odp = _api.PobierzEtykiete(numer);

                        if (_ustWydruku == null)
                        {
                            _ustWydruku = UstawieniaWydrukuPatronService.Odczytaj();
                        }

                        if (odp.Status == DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano)
                        {
                            foreach (var etyk in odp.Pliki)
                            {
                                Drukowanie.WydrukujEtykietePdf(etyk.Zawartosc, etyk.NumerPaczki, _ustWydruku.WysylajEtykieteDoDrukarki, _ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                            }
                        }
                        else
                        {
                            _messageService.Show($"Przy wydruku etykiet wystąpiły błędy:{Environment.NewLine}{Laczenie.ZlaczStringi(odp.Bledy, Environment.NewLine)}", "Wydruk etykiet", MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }
            }
            else
            {
                _messageService.Show("Nie zaznaczono żadnych pozycji do wydruku", "Drukowanie LP", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        public ICommand WydrukujEtykieteDoZaznaczonegoListu => new RelayCommand(WydrukujEtykieteDoZaznaczonegoListuExecute, CanWydrukujEtykieteDoZaznaczonegoListuExecute);

        private bool CanWydrukujEtykieteDoZaznaczonegoListuExecute()
        {
            return WybranyList != null;
        }

        /// <summary>
        /// Prints only the highlighted row, not the ticked ones, but still follows the batch or
        /// single setting so the output format matches bulk printing.
        /// </summary>
        private void WydrukujEtykieteDoZaznaczonegoListuExecute()
        {
            if (_ustWydruku == null)
            {
                _ustWydruku = UstawieniaWydrukuPatronService.Odczytaj();
            }

            StanOdpowiedziPobraniaPlikow odp;
            if (_ustWydruku.DrukujEtykietyWJadnymPliku)
            {
                // A one-element list is sent to the batch endpoint when batch mode is on.
                odp = _api.PobierzEtykietyZbiorczo(new List<string>() { WybranyList.NumerListu });
            }
            else
            {
                odp = _api.PobierzEtykiete(WybranyList.NumerListu);
            }

            if (odp.Status == DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano)
            {
                foreach (var etyk in odp.Pliki)
                {
                    Drukowanie.WydrukujEtykietePdf(etyk.Zawartosc, etyk.NumerPaczki, _ustWydruku.WysylajEtykieteDoDrukarki, _ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                }
            }
            else
            {
                _messageService.Show($"Przy wydruku etykiet wystąpiły błędy:{Environment.NewLine}{Laczenie.ZlaczStringi(odp.Bledy, Environment.NewLine)}", "Wydruk etykiet", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        public ICommand AnulkujPrzesylkeZAktualnych => new RelayCommand(AnulkujPrzesylkeZAktualnychExecute, CanAnulkujPrzesylkeZAktualnychExecute);

        private bool CanAnulkujPrzesylkeZAktualnychExecute()
        {
            return ((HistoriaPp)_historia)?.CzyPolaczeniePrawidlowe == true && WybranyList != null;
        }

        private void AnulkujPrzesylkeZAktualnychExecute()
        {

            // The permission check runs before the user is asked to confirm.
            KontrolaUprawnieniaUzytkownika.Kontroluj(DorvaTor.ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PatronServiceUsuwanieListu);

            // `&&` short-circuits, so the carrier is contacted only after a Yes. The row is
            // removed from view only when both the carrier and the history deletion succeed.
            if ((MessageBoxResult.Yes == DXMessageBox.Show("Czy na pewno chcesz anulować przesyłkę?", "Anulowanie", MessageBoxButton.YesNo, MessageBoxImage.Question)) && AnulujPrzesylke(WybranyList))
            {
                WyswietloneListy.Remove(WybranyList);
            }
        }

        /// <summary>
        /// The carrier deletion runs first; the local history record is deleted only after it
        /// succeeds, together with the logged-in user id. If the history deletion fails, false is
        /// returned without a message.
        /// </summary>
        private bool AnulujPrzesylke(ListPatron listDoAnulowania)
        {
            bool result = false;
            string error = String.Empty;

            if (_api.UsunList(listDoAnulowania.NumerListu, out error))
            {
                result = _historia.UsunList(listDoAnulowania.ID, AdminPrefs.Instance.GetIdZalogowanego());
            }
            else
            {
                result = false;
                // On a carrier failure, the local record is left untouched and the carrier's error
                // text is shown below the fixed message.
                DXMessageBox.Show("Nie udało się anulować przesyłki." + Environment.NewLine + error, "Anulowanie przesyłki", MessageBoxButton.OK, MessageBoxImage.Error);
            }

            return result;
        }

        public ICommand OtworzUstawieniaWydruku => new RelayCommand(OtworzUstawieniaWydrukuExecute, CanOtworzUstawieniaWydrukuExecute);

        public bool CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }

        public void OtworzUstawieniaWydrukuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(DorvaTor.ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PatronServiceUstawieniaWydruku);

            UstawieniaWydrukuPatronView USW = new UstawieniaWydrukuPatronView();
            // The dialog is modal, so the settings are read again only after it closes, and the
            // next print uses any saved changes.
            USW.ShowDialog();

            _ustWydruku = UstawieniaWydrukuPatronService.Odczytaj();
        }

        public ICommand OtowrzUstawieniaDostepu => new RelayCommand(OtowrzUstawieniaDostepuExecute, CanOtowrzUstawieniaDostepuExecute);

        public bool CanOtowrzUstawieniaDostepuExecute()
        {
            return true;
        }

        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(DorvaTor.ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PatronServiceUstawieniaKonta);

            UstawieniaPatronView UST = new UstawieniaPatronView(_historia);
            UST.ShowDialog();

            // The account settings are read again after the dialog, because accounts may have been
            // added or edited there.
            _ustawienia = ((HistoriaPp)_historia)?.PobierzUstawienieAktualnegoProfilu<KontaPatron>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.PatronServiceKonta);

            // Only the account list is replaced; `WybraneKonto` and `_api` keep their values until
            // an account choice is applied again through `WybranoKonto`.
            DostepneKonta = new ObservableCollection<KontoPatron>(_ustawienia.Konta);
        }

        public ICommand DodajListReczny => new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute);

        public bool CanDodajListRecznyExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// The permission is checked before a manual list is built. The list is handed to
        /// `PatronService.ZapiszList` and is not added to `WyswietloneListy` here.
        /// </summary>
        public void DodajListRecznyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(DorvaTor.ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PatronServiceDodanieRecznego);

            DaneZrodla daneZrodla = DaneZrodla.Reczne();

            // ID 0 marks a list not yet stored. The source fields come from `DaneZrodla.Reczne`,
            // and the account id and sender come from the selected account.
            ListPatron lp = new ListPatron()
            {
                ID                  = 0,
                IdPms               = daneZrodla.Id,
                Pms                 = daneZrodla.Rodzaj,
                NumerPms            = daneZrodla.Numer,
                NazwaBazy           = daneZrodla.NazwaBazy,
                GuidKonta           = WybraneKonto.Id,

                MetodaEksportu      = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Reczny,

                Nadawca             = WybraneKonto.DaneNadawcy,
                SerwisKurierski     = SerwisPatron.GetWszystkieUslugi().FirstOrDefault(),
        };

            // Saving gets the current account settings, the selected account and all the stored
            // services and lookups, including the same history object as both `_historia` and
            // `_slownikPaczek`.
            PatronService.ZapiszList(lp, _historia, true, _ustawienia, WybraneKonto, _windowService, _messageService, _slownikPaczek, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu);
        }
        #endregion
   }
}
