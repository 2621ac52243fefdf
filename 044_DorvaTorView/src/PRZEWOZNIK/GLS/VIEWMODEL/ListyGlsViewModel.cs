/*
 * Backs a screen that lists GLS shipment records for one chosen account, prints their labels and
 * manifests, and deletes or adds records. The constructor loads the account settings from the
 * shared history, picks the default account and builds an Ade2ApiService client for it through
 * WybranoKontoExecute. Every remote call (label download, deletion, manifest preparation and
 * download) goes through that client, so an account has to be chosen before any of them runs.
 * Records come from HistoriaGls and are held in WyswietloneListy. Print settings are cached in
 * _ustWydruku and read again whenever the field is null. Property setters notify the command
 * properties that depend on them, so bound buttons re-query CanExecute.
 */
using DorvaTor.External.Gls;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.GLS.VIEW;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.View.PRZEWOZNIK.GLS.VIEWMODEL
{
    /// <summary>
    /// The parameterless constructor leaves _historia, the account settings and the API client
    /// unset; only the full constructor prepares the instance for loading and printing.
    /// </summary>
    public class ListyGlsViewModel :
       ModulKurieraViewModelBase
    {
        #region [ PRIVATE ]

        /// <summary>
        /// Wrapper around the shared history passed to the constructor; it stays null with the
        /// parameterless constructor, which is why CanPobierzListyExecute reads it through ?. and
        /// falls back to false.
        /// </summary>
        private HistoriaGls _historia;
        /// <summary>
        /// Account settings of the current profile; read in the constructor and read again after
        /// the account dialog closes.
        /// </summary>
        private UstawieniaGls _ustawienia;
        /// <summary>
        /// Cached print settings; loaded in the constructor, reloaded after the print settings
        /// dialog, and read on demand by any print path that finds it null.
        /// </summary>
        private UstawieniaWydrukuGls _ustWydruku;

        /// <summary>
        /// Client bound to a single account; it is created only in WybranoKontoExecute, and a new
        /// one replaces it on each call there.
        /// </summary>
        private Ade2ApiService _ade2Api;

        //wstrzykiwane
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private IZapisywanieDanychListu _zapisywarkaDanychListu;

        private IPowiadomieniaService _powiadomienia;
        private IWyborOpakowan _wyborOpakowan;
        /// <summary>
        /// Holds the same Historia instance the constructor receives; it is only handed on to
        /// GlsService.ZapiszList.
        /// </summary>
        private IBazaUstawien _bazaUstawien;

        #endregion

        #region [ BINDOWANIE ]

        private bool _czySrodowiskoTestowe;
        /// <summary>
        /// Raises the change notification only when the value actually differs.
        /// </summary>
        public bool CzySrodowiskoTestowe
        {
            get
            {
                return _czySrodowiskoTestowe;
            }
            set
            {
                if (_czySrodowiskoTestowe == value)
                    return;

                _czySrodowiskoTestowe = value;
                OnPropertyChanged(() => CzySrodowiskoTestowe);
            }
        }

        private ObservableCollection<ListGls> _wyswietloneListy;
        /// <summary>
        /// Replacing the collection notifies the commands that work on the whole list as well as
        /// the list itself; deletions remove items from the existing collection instead of
        /// replacing it.
        /// </summary>
        public ObservableCollection<ListGls> WyswietloneListy
        {
            get
            {
                return _wyswietloneListy;
            }
            private set
            {
                if (Equals(_wyswietloneListy, value))
                    return;
                _wyswietloneListy = value;
                OnPropertyChanged(() => WydrukZaznaczonych);
                OnPropertyChanged(() => WydrukZbiorczy);
                OnPropertyChanged(() => UsunWybrany);
                OnPropertyChanged(() => PrzygotujManifest);
                OnPropertyChanged(() => WyswietloneListy);
            }
        }

        private ListGls _wybranyList;
        /// <summary>
        /// A change of selection notifies the commands that act on a single record, so their
        /// CanExecute is checked again.
        /// </summary>
        public ListGls WybranyList
        {
            get
            {
                return _wybranyList;
            }
            set
            {
                if (Equals(_wybranyList, value))
                    return;
                _wybranyList = value;
                OnPropertyChanged(() => WydrukWybranego);
                OnPropertyChanged(() => UsunWybrany);
                OnPropertyChanged(() => PobierzManifest);
                OnPropertyChanged(() => WybranyList);
            }
        }

        private ObservableCollection<KontoGls> _dostepneKonta;
        public ObservableCollection<KontoGls> DostepneKonta
        {
            get
            {
                return _dostepneKonta;
            }
            set
            {
                if (Equals(_dostepneKonta, value))
                    return;
                _dostepneKonta = value;
                OnPropertyChanged(() => DostepneKonta);
            }
        }

        private KontoGls _wybraneKonto;
        /// <summary>
        /// Setting the account only refreshes bindings; the API client is not rebuilt here but in
        /// WybranoKontoExecute, which the view or the constructor has to invoke.
        /// </summary>
        public KontoGls WybraneKonto
        {
            get
            {
                return _wybraneKonto;
            }
            set
            {
                if (Equals(_wybraneKonto, value))
                    return;
                _wybraneKonto = value;
                OnPropertyChanged(() => WybranoKonto);
                OnPropertyChanged(() => PobierzListy);
                OnPropertyChanged(() => WydrukWybranego);
                OnPropertyChanged(() => WydrukZaznaczonych);
                OnPropertyChanged(() => DodajListReczny);
                OnPropertyChanged(() => WybraneKonto);
            }
        }

        /// <summary>
        /// Each get returns a new RelayCommand; the CanExecute delegate is what decides
        /// availability.
        /// </summary>
        public ICommand WybranoKonto
        {
            get
            {
                return new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);
            }
        }

        public bool CanWybranoKontoExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// Clears the displayed records, because they belong to the previous account, and binds a
        /// fresh client to the current account.
        /// </summary>
        public void WybranoKontoExecute()
        {
            WyswietloneListy = new ObservableCollection<ListGls>();

            if (WybraneKonto != null)
            {
                _ade2Api = new Ade2ApiService(WybraneKonto);
            }
            else
            {
                // Reached only when the method is called directly with no account selected; the
                // client then gets an empty KontoGls.
                _ade2Api = new Ade2ApiService(new KontoGls());
            }
        }

        #endregion

        #region [ COMMAND ]

        public ICommand OtworzUstawieniaWydruku
        {
            get
            {
                return new RelayCommand(OtworzUstawieniaWydrukuExecute, CanOtworzUstawieniaWydrukuExecute);
            }
        }

        public bool CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }

        /// <summary>
        /// The permission check runs before the dialog opens; the settings are read back after the
        /// modal dialog closes so the next print uses what was saved.
        /// </summary>
        public void OtworzUstawieniaWydrukuExecute()
        {
            //KONTROLA UPRAWNIEŃ UŻYTKOWNIKA
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.GlsUstawieniaWydruku);

            var okno = new UstawieniaWydrukuGlsView();
            okno.ShowDialog();
            _ustWydruku = UstawieniaWydrukuGls.Odczytaj();
        }

        public ICommand OtowrzUstawieniaDostepu
        {
            get
            {
                return new RelayCommand(OtowrzUstawieniaDostepuExecute, CanOtowrzUstawieniaDostepuExecute);
            }
        }

        public bool CanOtowrzUstawieniaDostepuExecute()
        {
            return true;
        }

        /// <summary>
        /// After the modal account dialog closes, the settings are fetched again and DostepneKonta
        /// is rebuilt from them; WybraneKonto and the client keep the account object chosen before.
        /// </summary>
        public void OtowrzUstawieniaDostepuExecute()
        {
            //KONTROLA UPRAWNIEŃ UŻYTKOWNIKA
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.GlsUstawieniaKonta);

            var okno = new KontaGlsView(_historia.HistoriaOgolna);
            okno.ShowDialog();
            _ustawienia = _historia.HistoriaOgolna.PobierzUstawienieAktualnegoProfilu<UstawieniaGls>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.GlsKonta);
            DostepneKonta = new ObservableCollection<KontoGls>(_ustawienia.Konta);
        }

        public ICommand PobierzListy
        {
            get
            {
                return new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);
            }
        }

        bool CanPobierzListyExecute()
        {
            // Loading needs both a working history connection and a chosen account, whose Id
            // filters the query.
            return (_historia?.CzyPolaczeniePrawidlowe ?? false) && WybraneKonto != null;
        }

        void PobierzListyExecute()
        {
            // The view is cleared first, so a failing query does not leave the old records on
            // screen.
            WyswietloneListy = new ObservableCollection<ListGls>();
            // The two flags come from the chosen download filter; with BezManifestu the first flag
            // is true and the second false, and with Wszystkie it is the reverse.
            var listy = _historia.GetListy(0, Filtry.GlsWybranyFiltrPobierania == BezManifestu, Filtry.GlsWybranyFiltrPobierania == Wszystkie,
                DataOd, DataDo, WybraneKonto.Id);
            WyswietloneListy = new ObservableCollection<ListGls>(listy.ToArray());
        }

        public ICommand WydrukWybranego
        {
            get
            {
                return new RelayCommand(WydrukWybranegoExecute, CanWydrukWybranegoExecute);
            }
        }

        bool CanWydrukWybranegoExecute()
        {
            return WybranyList != null;
        }

        /// <summary>
        /// Wraps the single selected record in a list so it goes through the same per-record logic
        /// in Wydruk as a multi-record print.
        /// </summary>
        void WydrukWybranegoExecute()
        {
            if (_ustWydruku == null)
                _ustWydruku = UstawieniaWydrukuGls.Odczytaj();

            Wydruk(new List<ListGls>() { WybranyList }, _historia.HistoriaOgolna, WybraneKonto, _ustWydruku);
        }

        public ICommand WydrukZaznaczonych
        {
            get
            {
                return new RelayCommand(WydrukZaznaczonychExecute, CanWydrukZaznaczonychExecute);
            }
        }

        public bool CanWydrukZaznaczonychExecute()
        {
            return true;
        }

        public void WydrukZaznaczonychExecute()
        {

            // Prints only the records ticked in the grid; with none ticked, a message is shown and
            // nothing is fetched.
            var zaznaczone = WyswietloneListy.Where(x => x.Zaznaczony == true).ToList();
            if (zaznaczone.Any())
            {
                if (_ustWydruku == null)
                    _ustWydruku = UstawieniaWydrukuGls.Odczytaj();

                Wydruk(zaznaczone, _historia.HistoriaOgolna, WybraneKonto, _ustWydruku);
            }
            else
            {
                DXMessageBox.Show("Najpierw zaznacz pozycje do wydruku.", "Drukowanie LP", MessageBoxButton.OK,
                    MessageBoxImage.Hand);
            }
        }

        public ICommand WydrukZbiorczy
        {
            get
            {
                return new RelayCommand(WydrukZbiorczyExecute, CanWydrukZbiorczyExecute);
            }
        }

        public bool CanWydrukZbiorczyExecute()
        {
            return true;
        }

        /// <summary>
        /// Checks run in order: nothing ticked shows a message; any ticked record without a
        /// shipment number stops the print with a count; records without a closure number only
        /// produce a warning. For example, with 5 ticked and 2 lacking a closure number, the
        /// warning reports 2 and all 5 shipment numbers are still sent.
        /// </summary>
        public void WydrukZbiorczyExecute()
        {
            var temp = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (temp.Any())
            {
                var brakNumeru = temp.Where(x => string.IsNullOrWhiteSpace(x.NumerListu)).ToList();
                if (!brakNumeru.Any())
                {
                    var brakPotwZam = temp.Where(x => string.IsNullOrWhiteSpace(x.NumerZamkniecia)).ToList();
                    if (brakPotwZam.Any())
                    {
                        DXMessageBox.Show(
                            $"Zaznacozno etykiety ({brakPotwZam.Count}) bez przygootwanego manifestu. Wydruk etykiet nie będzie możliwy",
                            "Wydruk zbiorczy", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }

                    var numery = temp.Select(x => x.NumerListu).ToList();
                    if (_ustWydruku == null)
                        _ustWydruku = UstawieniaWydrukuGls.Odczytaj();

                    // One call returns a single combined PDF for all the numbers, in the format
                    // chosen for batch prints.
                    var pdf = _ade2Api.PobierzWydrukZbiorczyPotwierdzonychListow(string.Empty, numery,
                            _ustWydruku.FormatWydrukuZbiorczego)
                        .Plik.Zawartosc;

                    // A new Guid in "N" format (32 hex digits) gives each batch file a distinct
                    // name.
                    Drukowanie.WydrukujEtykietePdf(pdf, $"gls_zbiorczo_{Guid.NewGuid():N}",
                        _ustWydruku.WysylajEtykietyZbiorczeDoDrukarki,
                        _ustWydruku.DrukarkaZbiorczychEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                        AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                }
                else
                {
                    DXMessageBox.Show($"Zaznaczono pozycje ({brakNumeru.Count}) bez numeru listu przewozowego - wydruk niejest możliwy", "Wydruk zbiorczy", MessageBoxButton.OK,
                        MessageBoxImage.None);
                }
            }
            else
            {
                DXMessageBox.Show("Brak zaznaczonych pozycji do przygotowania wydruku zbiorczego", "Wydruk zbiorczy",
                    MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public ICommand UsunWybrany
        {
            get
            {
                return new RelayCommand(UsunWybranyExecute, CanUsunWybranyExecute);
            }
        }

        public bool CanUsunWybranyExecute()
        {
            return WybranyList != null;
        }

        /// <summary>
        /// Deletion goes remote first and local second: the remote record is addressed by
        /// IdPrzygotowalni, the local one by ID. If the remote delete fails, the user can still
        /// remove the record locally. The row leaves the grid only when the local delete succeeds.
        /// </summary>
        public void UsunWybranyExecute()
        {
            //KONTROLA UPRAWNIEŃ UŻYTKOWNIKA
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.GlsUsuniecieListu);

            var wynik = _messageService.Show("Czy chcesz usunąć list " + WybranyList.NumerListu + "?", "Usuwanie",
                MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (wynik == MessageBoxResult.Yes)
            {
                var sukcesAde = _ade2Api.UsunList(string.Empty, WybranyList.IdPrzygotowalni);
                bool usunzPP = false;

                if (sukcesAde)
                {
                    usunzPP = true;
                }
                else
                {
                    var odpowiedzUsunZBazy = _messageService.Show("Nie udało się usunąć listu z ADE. Czy chcesz go usunąć z CYVATRO?",
                        "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (odpowiedzUsunZBazy == MessageBoxResult.Yes)
                    {
                        usunzPP = true;
                    }
                }

                if (usunzPP)
                {
                    // The local delete is recorded with the id of the logged-in user.
                    if (_historia.HistoriaOgolna.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                    {
                        WyswietloneListy.Remove(WybranyList);
                    }
                    else
                    {
                        _messageService.Show("Nie udało się usunąć listu z histori CYVATRO", "Usuwanie",
                            MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            }
        }

        public ICommand PrzygotujManifest
        {
            get
            {
                return new RelayCommand(PrzygotujManifestExecute, CanPrzygotujManifestExecute);
            }
        }

        public bool CanPrzygotujManifestExecute()
        {
            return true;
        }

        /// <summary>
        /// Every ticked record needs a shipment number or the whole action stops. Records that
        /// already have a closure number are skipped after a warning. If none are left, it returns
        /// without a message. Otherwise it prepares one manifest for the rest, stores its number on
        /// each record, prints it and posts a notification.
        /// </summary>
        public void PrzygotujManifestExecute()
        {
            var zaznaczonePozycje = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (zaznaczonePozycje.Any())
            {
                var brakNr = zaznaczonePozycje.Where(x => string.IsNullOrWhiteSpace(x.NumerListu)).ToList();
                if (brakNr.Any())
                {
                    DXMessageBox.Show($"Zaznaczone są pozycje bez numeru listu przewozowego",
                        "Generowanie manifestu",
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                else
                {
                    var nrZamkniec = zaznaczonePozycje.Where(x => !string.IsNullOrWhiteSpace(x.NumerZamkniecia))
                        .ToList();
                    if (nrZamkniec.Any())
                    {
                        DXMessageBox.Show(
                            $"Pozycje z przygotowanym manifestem zostaną zignorowane",
                            "Generowanie manifestu", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }

                    // A deferred query, so each later enumeration (Any, Select, foreach) filters
                    // the same objects again on their current NumerZamkniecia.
                    var listyBezMani = zaznaczonePozycje.Where(x => string.IsNullOrWhiteSpace(x.NumerZamkniecia));
                    if (!listyBezMani.Any())
                        return;
                    var idPrzygotowalni = listyBezMani.Select(x => x.IdPrzygotowalni).ToList();
                    // One timestamp is shared by the remote call and every local status update, so
                    // they all carry the same closure time; it is sent as a 24-hour "yyyy-MM-dd
                    // HH:mm:ss" string.
                    var dataZamkniecia = DateTime.Now;
                    var numerManifestu = _ade2Api.PrzygotujManifest(string.Empty, idPrzygotowalni,
                        dataZamkniecia.ToString("yyyy-MM-dd HH:mm:ss"));
                    foreach (var list in listyBezMani)
                    {
                        // Each record gets status PP_PMA, the closure time and the manifest number
                        // returned by the remote call.
                        _historia.HistoriaOgolna.SetStatusZamkniecia(list.ID,
                            ModelSTD.COMON.ENUMS.StatusAplikacji.PP_PMA.ToString(), dataZamkniecia,
                            numerManifestu.ToString());
                    }

                    if (_ustWydruku == null)
                        _ustWydruku = UstawieniaWydrukuGls.Odczytaj();

                    // The new manifest is downloaded in the with_barcodes format and printed under
                    // its own number, with the printer and copy count from the print settings.
                    var manifest = _ade2Api.PobierzManifest(string.Empty, numerManifestu,
                        Model.PRZEWOZNIK.GLS.ENUMS.FormatManifestuGls.with_barcodes);
                    Drukowanie.WydrukujDpp(manifest, numerManifestu.ToString(),
                        _ustWydruku.WysylajDppDoDrukarki, _ustWydruku.NazwaDrukarkiDpp, _ustWydruku.LiczbaKopiiDpp,
                        AdminPrefs.Instance.ProgramDoWydruku);

                  var idWpocztach = listyBezMani.Select(x => x.ID).ToList();
                    // The notification lists the local IDs of the records that went onto the
                    // manifest, together with the logged-in user.
                    _powiadomienia.DodajNowePrzygotowanieManifestu(idWpocztach, AdminPrefs.Instance.GetIdZalogowanego());
                }
            }
            else
            {
                DXMessageBox.Show("Zaznacz pozycje które mają znaleźć się na manifeście.",
                    "Generowanie Manifestu", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public ICommand PobierzManifest
        {
            get
            {
                return new RelayCommand(PobierzManifestExecute, CanPobierzManifestExecute);
            }
        }

        public bool CanPobierzManifestExecute()
        {
            return WybranyList != null && !string.IsNullOrWhiteSpace(WybranyList.NumerZamkniecia);
        }

        /// <summary>
        /// CanExecute already guarantees a non-blank closure number; here it also has to parse as
        /// int, e.g. "12345" gives 12345 and is downloaded, while "12A" shows the error message.
        /// </summary>
        public void PobierzManifestExecute()
        {
            var numerZamkniecia = 0;
            if (int.TryParse(WybranyList.NumerZamkniecia, out numerZamkniecia))
            {
                var manifest = _ade2Api.PobierzManifest(string.Empty, numerZamkniecia, Model.PRZEWOZNIK.GLS.ENUMS.FormatManifestuGls.with_barcodes);
                if (_ustWydruku == null)
                    _ustWydruku = UstawieniaWydrukuGls.Odczytaj();

                Drukowanie.WydrukujDpp(manifest, numerZamkniecia.ToString(), _ustWydruku.WysylajDppDoDrukarki,
                    _ustWydruku.NazwaDrukarkiDpp, _ustWydruku.LiczbaKopiiDpp, AdminPrefs.Instance.ProgramDoWydruku);
            }
            else
            {
                DXMessageBox.Show(
                    "Nuemr potierdzenia " + WybranyList.NumerZamkniecia + " nie jest prawidłowy (powinien być liczbą)",
                    "Wydruk manifestu", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

        }

        #endregion

        #region [ PUBLIC ]

        /// <summary>
        /// Sets only defaults; with no history and no account, the load and remote commands stay
        /// unavailable or have no client.
        /// </summary>
        public ListyGlsViewModel()
        {
            Inicjalizacja();

        }

        /// <summary>
        /// Inicjalizacja runs first so the collections and default dates exist before the history,
        /// settings and services are assigned and the accounts are filled in.
        /// </summary>
        public ListyGlsViewModel(DorvaTor.Model.HISTORIA.Historia historia, FiltryAplikacji filtry,
            IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarkaDanychListu,
            IPowiadomieniaService powiadomienia,
            IWyborOpakowan wyborOpakowan)
        {
            Inicjalizacja();
            _historia = new HistoriaGls(historia);
            _ustawienia = _historia.HistoriaOgolna.PobierzUstawienieAktualnegoProfilu<UstawieniaGls>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.GlsKonta);
            Filtry = filtry;
            _windowService = windowService;
            _messageService = messageService;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _zapisywarkaDanychListu = zapisywarkaDanychListu;
            _powiadomienia = powiadomienia;
            _wyborOpakowan = wyborOpakowan;
            _bazaUstawien = historia;


            _ustWydruku = UstawieniaWydrukuGls.Odczytaj();

            DostepneKonta = new ObservableCollection<KontoGls>(_ustawienia.Konta);
            // Takes the first account marked as default; if none is marked, WybraneKonto stays
            // null and no client is built.
            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            if (WybraneKonto != null)
            {
                if (CanWybranoKontoExecute())
                    WybranoKontoExecute();
            }

            // The download filter offers just these two choices, which PobierzListyExecute
            // compares against.
            FiltrPobierania = new ObservableCollection<string>()
            {
                Wszystkie,
                BezManifestu
            };
            PrzypiszWszystkieFiltryDat();
            // Applies the stored date filter choice from Filtry after all date filters are
            // assigned, so it can replace the 30-day default set in Inicjalizacja.
            ZmienUstawienieDatyExecute(Filtry.GlsWybranyFiltrDaty);
        }

        #endregion

        #region [ PRIVATE ]

        /// <summary>
        /// Default state: empty collections, a new filter object and a range from 30 days before
        /// today up to today.
        /// </summary>
        private void Inicjalizacja()
        {
            Filtry = new FiltryAplikacji();
            WyswietloneListy = new ObservableCollection<ListGls>();
            DostepneKonta = new ObservableCollection<KontoGls>();
            FiltrPobierania = new ObservableCollection<string>();

            DataOd = DateTime.Today.AddDays(-30);
            DataDo = DateTime.Today;
        }

        /// <summary>
        /// Handles each record on its own and picks one of three cases. A record with both a
        /// shipment and a closure number gets one label per sub-package, looked up by sub-package
        /// number. A staged record, with IdPrzygotowalni above 0 and IdWPrzygotowanych equal to 0,
        /// gets a single label from staging. Any other record only produces a message. A failed
        /// download shows an error and the loop moves on to the next label.
        /// </summary>
        private void Wydruk(List<ListGls> listaDoWydruku, Model.HISTORIA.Historia historia, KontoGls konto,
            UstawieniaWydrukuGls ustawienia)
        {
            foreach (var list in listaDoWydruku)
            {
                if (!string.IsNullOrWhiteSpace(list.NumerListu) && !string.IsNullOrWhiteSpace(list.NumerZamkniecia))
                {
                    foreach (var podpaczka in list.Podpaczki)
                    {
                        // Each sub-package label is downloaded and printed as a separate file
                        // named after its own number.
                        var leb = _ade2Api.PobierzWydruk(string.Empty, podpaczka.Numer, ustawienia.FormatEtykiety);
                        if (leb.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano)
                        {
                            Drukowanie.WydrukujEtykietePdf(leb.Plik.Zawartosc, podpaczka.Numer,
                                ustawienia.WysylajEtykieteDoDrukarki, ustawienia.NazwaDrukarkiEtykiet,
                                AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                                AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                                AdminPrefs.Instance.ProgramDoWydruku);
                        }
                        else
                        {
                            WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException(
                                "Nie udało się pobrać etykiety z serwera GLS", leb));
                        }
                    }
                }
                else if (list.IdPrzygotowalni > 0 && list.IdWPrzygotowanych == 0)
                {
                    // A staged record is fetched by IdPrzygotowalni, and the file is named after
                    // the record's shipment number.
                    var leb = _ade2Api.PobierzWydrukZPrzygotowalni(string.Empty, list.IdPrzygotowalni,
                        ustawienia.FormatEtykiety);
                    if (leb.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano)
                    {
                        Drukowanie.WydrukujEtykietePdf(leb.Plik.Zawartosc, list.NumerListu,
                            ustawienia.WysylajEtykieteDoDrukarki, ustawienia.NazwaDrukarkiEtykiet,
                            AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                            AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                            AdminPrefs.Instance.ProgramDoWydruku);
                    }
                    else
                    {
                        WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException(
                            "Nie udało się pobrać etykiety z serwera GLS", leb));
                    }
                }
                else
                {
                    DXMessageBox.Show(
                        $"W tej chwili nie ma obslugi wydruku listu LP:{list.NumerListu}, IDP: {list.IdPrzygotowalni}");
                }
            }
        }

        #endregion

        #region [ COMMAND ]

        public ICommand DodajListReczny
        {
            get
            {
                return new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute);
            }
        }

        public bool CanDodajListRecznyExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// After the permission check, builds a new record with ID 0, manual source data and the
        /// sender address of the chosen account, then passes it with the settings and services to
        /// GlsService.ZapiszList; CanExecute makes sure WybraneKonto is set, because the sender
        /// address is read from it.
        /// </summary>
        public void DodajListRecznyExecute()
        {
            //KONTROLA UPRAWNIEŃ UŻYTKOWNIKA
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.GlsDodanieRecznego);

            var daneZrodla = DaneZrodla.Reczne();
            var list = new ListGls()
            {
                ID = 0,
                IdPms = daneZrodla.Id,
                Pms = daneZrodla.Rodzaj,
                NumerPms = daneZrodla.Numer,
                NazwaBazy = daneZrodla.NazwaBazy,
                MetodaEksportu = MetodaEksportuEnum.Gls,
                AdresNadawcy = AdresZKontaktemGls.UtworzNaPodstawie(WybraneKonto.AdresNadawcy),
            };
            // Sets the recipient country code to PL before the record is handed on.
            list.AdresOdbiorcy.KodKraju = "PL";

            GlsService.ZapiszList(list, _historia.HistoriaOgolna, true, _ustawienia, WybraneKonto, _ustWydruku, _windowService, _messageService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu, 
                _wyborOpakowan, _bazaUstawien);
        }

        #endregion
    }
}
