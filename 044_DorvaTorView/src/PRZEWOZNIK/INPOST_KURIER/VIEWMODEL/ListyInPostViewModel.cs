/*
 * Shows the InPost courier shipments of one chosen account and runs the operations on them.
 * Shipments are read from Historia into WyswietloneListy. Label printing, handover manifests and
 * cancellations go through a WebTruckerService built for WybraneKonto, and the results are written
 * back to Historia. Batch commands work on the rows whose Zaznaczony flag is set, while
 * single-label printing and cancelling use WybranyList. Print settings (_ustWydruku) and account
 * settings (_ustawienia) are loaded once at construction and reloaded after their dialogs close.
 * The full constructor must be used for any command that touches services, because the
 * parameterless one leaves them unset.
 */
using DevExpress.Xpf.Core;
using DorvaTor.External.InPost.WebTrucker;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEW;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEWMODEL
{
    /// <summary>
    /// Each command property returns a new RelayCommand on every read. Raising PropertyChanged for
    /// a command name makes bindings fetch a fresh command, so its CanExecute is checked again
    /// against the current state.
    /// </summary>
    public class ListyInPostViewModel : ModulKurieraViewModelBase
    {
        #region POLA PRYWATNE
        /// <summary>
        /// History and data source for shipments. Several CanExecute checks read it with ?. so that
        /// a view model built without it stays disabled instead of throwing.
        /// </summary>
        private Historia _historia;
        /// <summary>
        /// Account settings of the current profile. Set in the full constructor and replaced after
        /// the access settings dialog closes.
        /// </summary>
        private UstawieniaInPost _ustawienia;
        /// <summary>
        /// Print settings read from the settings file. A default instance is used when
        /// deserialization yields null, so the printing code can read its fields without a null
        /// check.
        /// </summary>
        private UstawieniaWydrukuInPost _ustWydruku;
        /// <summary>
        /// Client bound to one account. It is created only when WybraneKonto is non-null, in the
        /// constructor and in WybranoKontoExecute, and it is not rebuilt when the account is
        /// changed elsewhere.
        /// </summary>
        private WebTruckerService _webTrucker;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private IZapisywanieDanychListu _zapisywarkaDanychListu;
        private IPowiadomieniaService _powiadomienia;
        private bool czySrodowiskoTestowe;
        private ObservableCollection<ListInPost> wyswietloneListy;
        private ListInPost wybranyList;
        private ObservableCollection<KontoInPsot> dostepneKonta;
        private KontoInPsot wybraneKonto;
        #endregion

        #region KONSRUKTORY
        /// <summary>
        /// Only sets the empty collections and the default date range. Historia, settings and
        /// services stay null.
        /// </summary>
        public ListyInPostViewModel()
        {
            this.Inicjalizacja();
        }
        /// <summary>
        /// Inicjalizacja runs first so the collections and dates exist before the settings replace
        /// DostepneKonta and FiltrPobierania.
        /// </summary>
        public ListyInPostViewModel(Historia historia, FiltryAplikacji filtry,
            IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarkaDanychListu,
            IPowiadomieniaService powiadomienia)
        {
            _historia = historia;
            Filtry = filtry;
            _windowService = windowService;
            _messageService = messageService;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _zapisywarkaDanychListu = zapisywarkaDanychListu;
            _powiadomienia = powiadomienia;
            this.Inicjalizacja();
            _ustawienia = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaInPost>(RodzajUstawienia.InPostKonta);
            this.DostepneKonta = new ObservableCollection<KontoInPsot>(_ustawienia.Konta);
            // When there is no default account, an empty Id is passed to GetKonto. If WybraneKonto
            // ends up null, no client is created and the commands that check WybraneKonto stay
            // disabled.
            this.WybraneKonto = _ustawienia.GetKonto(_ustawienia.GetDomyslneKonto()?.Id ?? string.Empty);
            if (this.WybraneKonto != null)
            {
                // Assigning WybraneKonto through the property does not run WybranoKontoExecute, so
                // the client has to be created here directly.
                _webTrucker = new WebTruckerService(this.WybraneKonto);
            }
            // These two options are what PobierzListyExecute compares
            // Filtry.InPostWybranyFiltrPobierania against to build its query flags.
            this.FiltrPobierania = new ObservableCollection<string>() { Wszystkie, BezManifestu };

            // Same load-with-fallback as in OtworzUstawieniaWydrukuExecute.
            _ustWydruku = (DorvaTor.Model.COMON.Serializacja.DeSerializeObject<UstawieniaWydrukuInPost>(UstawieniaWydrukuInPost.NAZWA_PLIKU, DorvaTor.ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia) ?? new UstawieniaWydrukuInPost());

            // Runs after Inicjalizacja has set the default range, so any range set by the saved
            // date filter takes precedence.
            this.PrzypiszWszystkieFiltryDat();
            this.ZmienUstawienieDatyExecute(Filtry.InPostWybranyFiltrDaty);
        }

        #endregion KONSTRUKTORY

        #region METODY PRYWATNE
        /// <summary>
        /// Default range: DataOd is 30 days before DataDo. Both come from DateTime.Today, so they
        /// are at midnight with no time part.
        /// </summary>
        private void Inicjalizacja()
        {
            this.WyswietloneListy = new ObservableCollection<ListInPost>();
            this.DostepneKonta = new ObservableCollection<KontoInPsot>();
            this.FiltrPobierania = new ObservableCollection<string>();
            this.DataOd = DateTime.Today.AddDays(-30);
            this.DataDo = DateTime.Today;
        }

        #endregion METODY PRYWATNE

        /// <summary>
        /// Raises PropertyChanged only when the value actually changes.
        /// </summary>
        public bool CzySrodowiskoTestowe
        {
            get
            {
                return this.czySrodowiskoTestowe;
            }
            set
            {
                if (this.czySrodowiskoTestowe == value) return;
                this.czySrodowiskoTestowe = value;
                this.OnPropertyChanged(WlasciwosciModeluWidoku.CzySrodowiskoTestowe);
            }
        }

        /// <summary>
        /// The setter is private, and the notifications fire only when the whole collection is
        /// replaced. Adding or removing items, as the cancel command does, is announced by the
        /// ObservableCollection itself and does not refresh the dependent commands.
        /// </summary>
        public ObservableCollection<ListInPost> WyswietloneListy
        {
            get
            {
                return this.wyswietloneListy;
            }
            private set
            {
                // ObservableCollection does not override Equals, so this is a reference check: a
                // new, even empty, collection always counts as a change.
                if (object.Equals(this.wyswietloneListy, value)) return;
                this.wyswietloneListy = value;
                this.OnPropertyChanged(WlasciwosciModeluWidoku.GenerujDokumentPrzekazaniaPaczek);
                this.OnPropertyChanged(WlasciwosciModeluWidoku.WydrukujListyDoWydania);
                this.OnPropertyChanged(WlasciwosciModeluWidoku.DrukujListyZbiorczo);
                this.OnPropertyChanged(WlasciwosciModeluWidoku.AnulkujPrzesylkeZAktualnych);
                this.OnPropertyChanged(WlasciwosciModeluWidoku.WyswietloneListy);
            }
        }
        /// <summary>
        /// The row under focus in the grid. It is separate from the Zaznaczony checkboxes that the
        /// batch commands use.
        /// </summary>
        public ListInPost WybranyList
        {
            get
            {
                return this.wybranyList;
            }
            set
            {
                if (object.Equals(this.wybranyList, value)) return;
                this.wybranyList = value;
                this.OnPropertyChanged(WlasciwosciModeluWidoku.WydrukujEtykieteDoZaznaczonegoListu);
                this.OnPropertyChanged(WlasciwosciModeluWidoku.AnulkujPrzesylkeZAktualnych);
                this.OnPropertyChanged(WlasciwosciModeluWidoku.WybranyList);
            }
        }
        public ObservableCollection<KontoInPsot> DostepneKonta
        {
            get
            {
                return this.dostepneKonta;
            }
            set
            {
                if (object.Equals(this.dostepneKonta, value)) return;
                this.dostepneKonta = value;
                this.OnPropertyChanged(WlasciwosciModeluWidoku.OtowrzUstawieniaDostepu);
                this.OnPropertyChanged(WlasciwosciModeluWidoku.DostepneKonta);
            }
        }
        /// <summary>
        /// Setting the account only raises notifications for the account-dependent commands.
        /// Rebuilding _webTrucker happens in WybranoKontoExecute.
        /// </summary>
        public KontoInPsot WybraneKonto
        {
            get
            {
                return this.wybraneKonto;
            }
            set
            {
                if (object.Equals(this.wybraneKonto, value)) return;
                this.wybraneKonto = value;
                this.OnPropertyChanged(WlasciwosciModeluWidoku.WybranoKonto);
                this.OnPropertyChanged(WlasciwosciModeluWidoku.PobierzListy);
                this.OnPropertyChanged(WlasciwosciModeluWidoku.DrukujListyZbiorczo);
                this.OnPropertyChanged(WlasciwosciModeluWidoku.OtowrzUstawieniaDostepu);
                this.OnPropertyChanged(WlasciwosciModeluWidoku.DodajListReczny);
                this.OnPropertyChanged(WlasciwosciModeluWidoku.DodajNowyPolecony);
                this.OnPropertyChanged(WlasciwosciModeluWidoku.WybraneKonto);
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
            return this.WybraneKonto != null;
        }
        /// <summary>
        /// Rows from the previous account are cleared so that no batch command can send their
        /// numbers through the new account's client.
        /// </summary>
        public void WybranoKontoExecute()
        {
            this.WyswietloneListy = new ObservableCollection<ListInPost>();
            if (this.WybraneKonto != null)
            {
                _webTrucker = new WebTruckerService(this.WybraneKonto);
            }
        }
        #region POBRANIE LIST
        public ICommand PobierzListy
        {
            get
            {
                return new RelayCommand(this.PobierzListyExecute, this.CanPobierzListyExecute);
            }
        }
        private bool CanPobierzListyExecute()
        {
            return (_historia?.CzyPolaczeniePrawidlowe ?? false) && this.WybraneKonto != null;
        }
        /// <summary>
        /// The grid is emptied before the fetch, so if GetListyInPost throws, no rows from an
        /// earlier query remain.
        /// </summary>
        private void PobierzListyExecute()
        {
            this.WyswietloneListy = new ObservableCollection<ListInPost>();
            // The first flag is true only for BezManifestu and the second only for Wszystkie. For
            // example, with Wszystkie selected the call is GetListyInPost(0, false, true, DataOd,
            // DataDo, accountId).
            var pobrane = _historia.GetListyInPost(0, Filtry.InPostWybranyFiltrPobierania == BezManifestu,
                Filtry.InPostWybranyFiltrPobierania == Wszystkie, this.DataOd, this.DataDo, this.WybraneKonto.Id);
            this.WyswietloneListy = new ObservableCollection<ListInPost>(pobrane.ToArray());
        }

        #endregion

        #region WYDRUK DOKUMENTU PRZEKAZANIA
        public ICommand GenerujDokumentPrzekazaniaPaczek
        {
            get
            {
                return new RelayCommand(this.GenerujDokumentPrzekazaniaPaczekExecute, this.CanGenerujDokumentPrzekazaniaPaczekExecute);
            }
        }
        /// <summary>
        /// Only requires a connection and at least one row. Whether any rows are checked is tested
        /// in the Execute method, which shows a message when none are.
        /// </summary>
        private bool CanGenerujDokumentPrzekazaniaPaczekExecute()
        {
            return (_historia?.CzyPolaczeniePrawidlowe ?? false) && this.WyswietloneListy.Any();
        }
        /// <summary>
        /// Checked rows become a list of numbers, and PrzygotujManifest builds the manifest
        /// remotely. On success each row is closed locally and in Historia, a notification is
        /// recorded, and then the document is printed. Status updates therefore happen before
        /// printing.
        /// </summary>
        private void GenerujDokumentPrzekazaniaPaczekExecute()
        {
            var do_manifestu = WyswietloneListy.Where(lp => lp.Zaznaczony).ToList();
            if (do_manifestu.Any())
            {
                var lista_numerow = do_manifestu.Select(lp => lp.NumerListu).ToList();
                var dokument = _webTrucker.PrzygotujManifest(lista_numerow);

                if (dokument.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    var teraz = DateTime.Now;
                    // One DateTime.Now value feeds both the display text and the stored timestamp,
                    // so the two always agree.
                    string zamkniecie_opis = teraz.ToShortDateString() + " " + teraz.ToShortTimeString();

                    foreach (var element in do_manifestu)
                    {
                        element.SetZamkniecie(zamkniecie_opis, teraz);
                        // NumerZamkniecia is read after SetZamkniecie has run on the element.
                        // Every row gets the same PP_PMA status and timestamp.
                        _historia.SetStatusZamkniecia(element.ID, StatusAplikacji.PP_PMA.ToString(), teraz, element.NumerZamkniecia);
                    }

                    var ids = do_manifestu.Select(x => x.ID).ToList();
                    _powiadomienia.DodajNowePrzygotowanieManifestu(ids, AdminPrefs.Instance.GetIdZalogowanego());

                    // Print job id: "inpost_dpp_" followed by 8 digits of date, an underscore and
                    // 6 digits of time. For example, 09:05:07 gives "090507". It calls
                    // DateTime.Now twice, separately from teraz.
                    string id_druku = $"inpost_dpp_{DateTime.Now:yyyyMMdd}_{DateTime.Now:hhmmss}";
                    // Printer, copy count and whether to send to the printer come from the current
                    // _ustWydruku.
                    Drukowanie.WydrukujDpp(dokument.Plik.Zawartosc, id_druku, _ustWydruku.WysylajDppNaDrukarke, _ustWydruku.DrukarkaDpp,
                        _ustWydruku.LiczbaKopiiDpp, AdminPrefs.Instance.ProgramDoWydruku);
                }
                else
                {
                    // Each error returned by the service goes on its own line under the heading.
                    DXMessageBox.Show(
                            $"Nie udało się przygotować manifestu:{Environment.NewLine}{Laczenie.ZlaczStringi(dokument.Bledy, Environment.NewLine)}", "Wydruk manifestu",
                            System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                }
            }
            else
            {
                DXMessageBox.Show("Zaznacz listy do załaczenia na manifeście.", "Przygotowanie manifestu",
                            System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
        }

        #endregion WYDRUK DOKUMENTU PRZEKAZANIA

        #region WYDRUK LISTÓW DO WYDANIA
        public ICommand WydrukujListyDoWydania
        {
            get
            {
                return new RelayCommand(this.WydrukujListyDoWydaniaExecute, this.CanWydrukujListyDoWydaniaExecute);
            }
        }
        private bool CanWydrukujListyDoWydaniaExecute()
        {
            return true;
        }
        /// <summary>
        /// DrukujEtykietyWJadnymPliku chooses between one batch request and one request per number.
        /// Both paths print through DrukujEtykietePojedyncza, so they use the single-label printer,
        /// unlike DrukujListyZbiorczoExecute.
        /// </summary>
        private void WydrukujListyDoWydaniaExecute()
        {
            var do_wydrukowania = WyswietloneListy.Where(lp => lp.Zaznaczony).Select(lp => lp.NumerListu).ToList();
            if (do_wydrukowania.Any())
            {
                if (_ustWydruku.DrukujEtykietyWJadnymPliku)
                {
                    var pobrane = _webTrucker.PobierzEtykietyZbiorczo(do_wydrukowania);
                    if (pobrane.Status == StatusPobraniaEtykiety.Pobrano)
                    {
                        this.DrukujEtykietePojedyncza(pobrane.Pliki);
                    }
                    else
                    {
                        DXMessageBox.Show(
                                "Nie udało się pobrać etykiet: " + Environment.NewLine + Laczenie.ZlaczStringi(pobrane.Bledy, Environment.NewLine), "Wydruk listów",
                                System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    }
                }
                else
                {
                    // Each number is fetched separately. A failure shows its own message box and
                    // the loop moves on to the next number, so three failures mean three dialogs.
                    foreach (string numer in do_wydrukowania)
                    {
                        var pobrane = _webTrucker.PobierzEtykiete(numer);
                        if (pobrane.Status == StatusPobraniaEtykiety.Pobrano)
                        {
                            this.DrukujEtykietePojedyncza(pobrane.Pliki);
                        }
                        else
                        {
                            DXMessageBox.Show(
                                "Nie udało się pobrać etykiet: " + Environment.NewLine + Laczenie.ZlaczStringi(pobrane.Bledy, Environment.NewLine), "Wydruk listów",
                                System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                        }
                    }
                }
            }
            else
            {
                DXMessageBox.Show("Nie zaznaczono żadnych pozycji do wydruku", "Drukowanie LP", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        #endregion WYDRUK LISTÓW DO WYDANIA

        #region DRUKOWANIE ZBIORCZYCH ETYKIET
        public ICommand DrukujListyZbiorczo
        {
            get
            {
                return new RelayCommand(this.DrukujListyZbiorczoExecute, this.CanDrukujListyZbiorczoExecute);
            }
        }
        public bool CanDrukujListyZbiorczoExecute()
        {
            return this.WybraneKonto != null;
        }
        /// <summary>
        /// Always uses one batch request, and prints through DrukujEtykietyZbiorczo with the
        /// batch-label printer and flag.
        /// </summary>
        public void DrukujListyZbiorczoExecute()
        {
            var do_wydrukowania = this.WyswietloneListy.Where(x => x.Zaznaczony).Select(x => x.NumerListu).ToList();
            if (do_wydrukowania.Any())
            {
                var pobrane = _webTrucker.PobierzEtykietyZbiorczo(do_wydrukowania);
                if (pobrane.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    this.DrukujEtykietyZbiorczo(pobrane.Pliki);
                }
                else
                {
                    DXMessageBox.Show(
                    "Nie udało się pobrać etykiet" + Environment.NewLine + Laczenie.ZlaczStringi(pobrane.Bledy, Environment.NewLine), "Wydruk etykiet",
                            System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                }
            }
            else
            {
                DXMessageBox.Show("Nie zaznaczono żadnych pozycji do wydruku", "Drukowanie LP", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        #endregion DRUKOWANIE ZBIORCZYCH ETYKIET 

        #region WYDRUKUJ ETYKIETĘ WYBRANEGO LISTU
        public ICommand WydrukujEtykieteDoZaznaczonegoListu
        {
            get
            {
                return new RelayCommand(this.WydrukujEtykieteDoZaznaczonegoListuExecute, this.CanWydrukujEtykieteDoZaznaczonegoListuExecute);
            }
        }
        private bool CanWydrukujEtykieteDoZaznaczonegoListuExecute()
        {
            return this.WybranyList != null;
        }
        /// <summary>
        /// Uses WybranyList only, ignoring the checkboxes. CanExecute guarantees that it is
        /// non-null.
        /// </summary>
        private void WydrukujEtykieteDoZaznaczonegoListuExecute()
        {
            var pobrane = _webTrucker.PobierzEtykiete(this.WybranyList.NumerListu);
            if (pobrane.Status == StatusPobraniaEtykiety.Pobrano)
            {
                this.DrukujEtykietePojedyncza(pobrane.Pliki);
            }
            else
            {
                DXMessageBox.Show(
                "Nie udało się wydrukować etykiety: " + Environment.NewLine + Laczenie.ZlaczStringi(pobrane.Bledy, Environment.NewLine), "Wydruk etykiety",
                            System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
        }

        #endregion WYDRUKUJ ETYKIETĘ WYBRANEGO LISTU

        #region ANULUJ PRZESYŁKE Z AKTUALNYCH
        public ICommand AnulkujPrzesylkeZAktualnych
        {
            get
            {
                return new RelayCommand(this.AnulkujPrzesylkeZAktualnychExecute, this.CanAnulkujPrzesylkeZAktualnychExecute);
            }
        }
        private bool CanAnulkujPrzesylkeZAktualnychExecute()
        {
            return (_historia?.CzyPolaczeniePrawidlowe ?? false) && this.WybranyList != null;
        }
        /// <summary>
        /// Asks for confirmation first. The row is removed from the grid only when AnulujPrzesylke
        /// reports success for both the remote and the local delete.
        /// </summary>
        private void AnulkujPrzesylkeZAktualnychExecute()
        {
            MessageBoxResult result = DXMessageBox.Show(
                        "Czy na pewno chcesz anulować przesyłkę?", "Anulowanie",
                        System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question);
            if (MessageBoxResult.Yes == result)
            {
                if (this.AnulujPrzesylke(this.WybranyList))
                {
                    // Matching is by ID, and the break removes only the first row with that ID.
                    for (int i = 0; i < this.WyswietloneListy.Count; i++)
                    {
                        if (this.WyswietloneListy[i].ID == this.WybranyList.ID)
                        {
                            this.WyswietloneListy.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The permission check runs before any remote call. The remote shipment is deleted first,
        /// and the local record is removed only after that succeeds. The local result is what gets
        /// returned.
        /// </summary>
        private bool AnulujPrzesylke(ListInPost listDoAnulowania)
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.InPostKurierUsuwanieListu);

            bool wykonano = false;
            string bledy = string.Empty;
            // bledy is filled through ref by the service and shown in the error message when the
            // remote delete fails.
            if (_webTrucker.UsunList(listDoAnulowania.NumerListu, ref bledy))
            {
                // If the remote delete succeeds but this local delete returns false, the method
                // returns false and the row stays in the grid.
                wykonano = _historia.UsunList(listDoAnulowania.ID, AdminPrefs.Instance.GetIdZalogowanego());
            }
            else
            {
                wykonano = false;
                DXMessageBox.Show(
                    "Nie udało się anulować przesyłki." + Environment.NewLine + bledy, "Anulowanie przesyłki",
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }

            return wykonano;
        }

        #endregion ANULUJ PRZESYŁKE Z AKTUALNYCH

        #region OTWORZ USTAWIENIA WYDRUKU
        public ICommand OtworzUstawieniaWydruku
        {
            get
            {
                return new RelayCommand(this.OtworzUstawieniaWydrukuExecute, this.CanOtworzUstawieniaWydrukuExecute);
            }
        }
        public bool CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }
        /// <summary>
        /// ShowDialog blocks until the window closes. The settings file is then read again so the
        /// next print uses whatever the dialog saved.
        /// </summary>
        public void OtworzUstawieniaWydrukuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.InPostKurierUstawieniaWydruku);

            UstawieniaWydrukuInPostView okienko = new UstawieniaWydrukuInPostView();
            okienko.ShowDialog();
            _ustWydruku = (DorvaTor.Model.COMON.Serializacja.DeSerializeObject<UstawieniaWydrukuInPost>(UstawieniaWydrukuInPost.NAZWA_PLIKU, DorvaTor.ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia) ?? new UstawieniaWydrukuInPost());
        }
        #endregion OTWORZ USTAWIENIA WYDRUKU

        #region OTWARCIE USTAWIEN
        public ICommand OtowrzUstawieniaDostepu
        {
            get
            {
                return new RelayCommand(this.OtowrzUstawieniaDostepuExecute, this.CanOtowrzUstawieniaDostepuExecute);
            }
        }
        public bool CanOtowrzUstawieniaDostepuExecute()
        {
            return true;
        }
        /// <summary>
        /// After the dialog, the accounts are reloaded into a new collection and the current
        /// account is found again by Id, because the old object is not in the new collection.
        /// </summary>
        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.InPostKurierUstawieniaKonta);

            UstawieniaInPostView okienko = new UstawieniaInPostView(_historia);
            okienko.ShowDialog();
            _ustawienia = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaInPost>(RodzajUstawienia.InPostKonta);
            this.DostepneKonta = new ObservableCollection<KontoInPsot>(_ustawienia.Konta);
            if (this.WybraneKonto != null)
            {
                // If the account was deleted in the dialog, FirstOrDefault gives null, which
                // disables the account-dependent commands. _webTrucker is not rebuilt here.
                this.WybraneKonto = this.DostepneKonta.FirstOrDefault(x => x.Id == this.WybraneKonto.Id);
            }
        }
        #endregion OTWARCIE USTAWIEN

        #region DODAJ NOWY LIST RĘCZNY
        public ICommand DodajListReczny
        {
            get
            {
                return new RelayCommand(this.DodajListRecznyExecute, this.CanDodajListRecznyExecute);
            }
        }
        public bool CanDodajListRecznyExecute()
        {
            return this.WybraneKonto != null;
        }
        /// <summary>
        /// Builds an empty courier shipment with ID 0 and the first courier service, stamps its
        /// source data with the current time and account, and hands it to ListService.ZapiszList
        /// together with the collaborators the constructor received.
        /// </summary>
        public void DodajListRecznyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.InPostKurierDodanieRecznego);

            var dane_zrodla = DaneZrodla.Reczne();
            ListInPost list = new ListInPost
            {
                ID = 0, 
                MetodaEksportu = MetodaEksportuEnum.InPostKurier, 
                Nadawca = this.WybraneKonto.DaneNadawcy, 
                SerwisKurierski = SerwisInPost.GetUslugiKurierskie().FirstOrDefault()
            };
            list.ZapiszDaneZrodla(dane_zrodla, DateTime.Now, this.WybraneKonto);
            ListService.ZapiszList(list, _historia, true, _ustawienia, this.WybraneKonto, _ustWydruku, _windowService, _messageService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu);
        }

        #endregion DODAJ NOWY LIST RĘCZNY

        #region DODAJ NOWY POLECONY
        public ICommand DodajNowyPolecony
        {
            get
            {
                return new RelayCommand(this.DodajNowyPoleconyExecute, this.CanDodajNowyPoleconyExecute);
            }
        }
        public bool CanDodajNowyPoleconyExecute()
        {
            return this.WybraneKonto != null;
        }
        /// <summary>
        /// Unlike DodajListRecznyExecute, the source fields and GuidKonta are copied straight into
        /// the object instead of going through ZapiszDaneZrodla, and the e-commerce service is
        /// used.
        /// </summary>
        public void DodajNowyPoleconyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.InPostKurierDodanieECommerce);

            var dane_zrodla = DaneZrodla.Reczne();

            ListInPost list = new ListInPost
            {
                ID = 0,
                IdPms = dane_zrodla.Id,
                Pms = dane_zrodla.Rodzaj,
                NumerPms = dane_zrodla.Numer,
                NazwaBazy = dane_zrodla.NazwaBazy,
                GuidKonta = this.WybraneKonto.Id,
                MetodaEksportu = MetodaEksportuEnum.InPostPolecony,
                Nadawca = this.WybraneKonto.DaneNadawcy,
                SerwisKurierski = SerwisInPost.GetUslugaECommerce()
            };
            ListService.ZapiszList(list, _historia, true, _ustawienia, this.WybraneKonto, _ustWydruku, _windowService, _messageService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu);
        }

        #endregion DODAJ NOWY POLECONY

        #region METODY POMOCNICZE
        /// <summary>
        /// Every file gets the same name, built from the file count. For example, three files are
        /// each named "inpost_zbiorcza_3".
        /// </summary>
        private void DrukujEtykietyZbiorczo(List<ZwroconaEtykieta> etykiety)
        {
            foreach (var item in etykiety)
            {
                Drukowanie.WydrukujEtykietePdf(item.Zawartosc, "inpost_zbiorcza_" + etykiety.Count.ToString(), _ustWydruku.WysylajEtykietyZbiorczeNaDrukarke, _ustWydruku.DrukarkaEtykietZbiorczych,
                    AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
            }
        }
        /// <summary>
        /// Each file is named after its package number and printed with the single-label printer
        /// settings.
        /// </summary>
        private void DrukujEtykietePojedyncza(List<ZwroconaEtykieta> pliki)
        {
            foreach (var item in pliki)
            {
                Drukowanie.WydrukujEtykietePdf(item.Zawartosc, item.NumerPaczki, _ustWydruku.WysylajEtykieteNaDrukarke, _ustWydruku.DrukarkaEtykiet,
                    AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
            }
        }

        #endregion METODY POMOCNICZE
    }
}
