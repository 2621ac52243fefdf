/*
 * View model for the Pekaes shipment list screen. It loads the courier accounts of the current
 * profile from Historia, keeps one selected account and builds a PekaesApiService for it when the
 * account is applied or the account settings are edited. Shipments for the chosen date range and
 * filter are read from history into WyswietloneListy. Commands then act either on the ticked rows
 * (manifest, label printing) or on the single selected row (one label, cancellation). Each command
 * property returns a new RelayCommand on every get, and the setters raise notifications under the
 * command names so bound buttons re-read them. Only the parameterized constructor sets history,
 * the services and the API service; the parameterless one just prepares empty collections and the
 * manifest date.
 */
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.PEKAES.VIEW;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.External.Pekaes;
using static DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS.KategoriaPekaes;

namespace DorvaTor.View.PRZEWOZNIK.PEKAES.VIEWMODEL
{
    /// <summary>
    /// Screen model for one carrier module, built on ModulKurieraViewModelBase, which supplies
    /// Filtry, DataOd, DataDo and the date-filter helpers used here.
    /// </summary>
    public class ListyPekaesViewModel : ModulKurieraViewModelBase
    {

        #region Private
        /// <summary>
        /// History database access. It reads shipments, writes closing status, deletes shipments
        /// and reads profile settings, and its CzyPolaczeniePrawidlowe flag gates several commands;
        /// a null value makes those checks false.
        /// </summary>
        Historia _historia;
        /// <summary>
        /// Account settings of the current profile, read in the constructor and read again after
        /// the account dialog closes.
        /// </summary>
        private KontaPekaes _ustawienia;

        /// <summary>
        /// Print settings: printers, copy count, label format and whether to send to a printer.
        /// They are read at construction and re-read after the print settings dialog.
        /// </summary>
        private UstawieniaWydrukuPekaes _ustWydruku;

        /// <summary>
        /// Usługa komunikacji do Pekaes
        /// </summary>
        PekaesApiService _usluga;

        /// <summary>
        /// Serwis diałogowy
        /// </summary>
        IWindowService _windowServcie;

        /// <summary>
        /// Serwis messageboxa
        /// </summary>
        IMessageBoxService _messageService;

        /// <summary>
        /// Wyszukiwarka kontrahentów
        /// </summary>
        IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;

        /// <summary>
        /// Zapisywarka danych listu do bazy pms
        /// </summary>
        IZapisywanieDanychListu _zapisywarkaDanychListu;

        /// <summary>
        /// Service powiadomień
        /// </summary>
        IPowiadomieniaService _powiadomienia;


        #endregion Private

        #region Properties Binding

        bool czySrodowiskoTestowe;
        public bool CzySrodowiskoTestowe
        {
            get { return czySrodowiskoTestowe; }
            set
            {
                if (czySrodowiskoTestowe != value)
                {
                    czySrodowiskoTestowe = value;
                    OnPropertyChanged(nameof(CzySrodowiskoTestowe));
                }
            }
        }

        ObservableCollection<KontoPekaes> dostepneKonta;
        public ObservableCollection<KontoPekaes> DostepneKonta
        {
            get { return dostepneKonta; }
            set
            {
                if (!Equals(dostepneKonta, value))
                {
                    dostepneKonta = value;
                    // The access-settings command is re-announced together with the list, so bound
                    // controls fetch a fresh command.
                    OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
                    OnPropertyChanged(nameof(DostepneKonta));
                }
            }
        }

        KontoPekaes wybraneKonto;
        /// <summary>
        /// Setting this only notifies; it does not rebuild _usluga. The WybranoKonto command, or
        /// the constructor's direct call to WybranoKontoExecute, does that.
        /// </summary>
        public KontoPekaes WybraneKonto
        {
            get { return wybraneKonto; }
            set
            {
                if (!Equals(wybraneKonto, value))
                {
                    wybraneKonto = value;
                    OnPropertyChanged(nameof(WybranoKonto));
                    OnPropertyChanged(nameof(PobierzListy));
                    OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
                    OnPropertyChanged(nameof(DodajListReczny));
                    OnPropertyChanged(nameof(WybraneKonto));
                }
            }
        }

        /// <summary>
        /// Notifications fire only when the whole collection is replaced. Ticking a row or removing
        /// one by index does not raise them.
        /// </summary>
        ObservableCollection<ListPekaes> wyswietloneListy;
        public ObservableCollection<ListPekaes> WyswietloneListy
        {
            get { return wyswietloneListy; }
            private set
            {
                if (!Equals(wyswietloneListy, value))
                {
                    wyswietloneListy = value;
                    // The manifest, print and cancel commands depend on the displayed collection,
                    // so they are re-announced with it.
                    OnPropertyChanged(nameof(GenerujDokumentPrzekazaniaPaczek));
                    OnPropertyChanged(nameof(WydrukujListy));
                    OnPropertyChanged(nameof(AnulkujPrzesylkeZAktualnych));
                    OnPropertyChanged(nameof(WyswietloneListy));
                }
            }
        }

        ListPekaes wybranyList;
        public ListPekaes WybranyList
        {
            get { return wybranyList; }
            set
            {
                if (!Equals(wybranyList, value))
                {
                    wybranyList = value;
                    OnPropertyChanged(nameof(WydrukujEtykieteDoZaznaczonegoListu));
                    OnPropertyChanged(nameof(AnulkujPrzesylkeZAktualnych));
                    OnPropertyChanged(nameof(WybranyList));
                }
            }
        }

        /// <summary>
        /// Date sent to the carrier when closing shipments and stored on each closed shipment.
        /// Inicjalizacja sets it to today.
        /// </summary>
        DateTime dataManifestu;
        public DateTime DataManifestu
        {
            get { return dataManifestu; }
            set
            {
                if (!DateTime.Equals(dataManifestu, value))
                {
                    dataManifestu = value;
                    OnPropertyChanged(nameof(GenerujDokumentPrzekazaniaPaczek));
                    OnPropertyChanged(nameof(DataManifestu));
                }
            }
        }
        #endregion Properties Binding

        #region CommandWasChanged
        public ICommand WybranoKonto
        {
            get
            {
                // A new command object on every read. The change notifications in the setters make
                // the view read it again and re-evaluate CanWybranoKontoExecute.
                return new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);
            }
        }

        public bool CanWybranoKontoExecute()
        {
            return WybraneKonto != null;
        }

        public void WybranoKontoExecute()
        {
            // Shipments of the previous account no longer apply, so the grid is emptied before the
            // service is swapped.
            WyswietloneListy = new ObservableCollection<ListPekaes>();

            // With no account, the service gets an empty KontoPekaes, so _usluga is not null once
            // this has run.
            if (WybraneKonto != null)
                _usluga = new PekaesApiService(WybraneKonto);
            else
                _usluga = new PekaesApiService(new KontoPekaes());

        }

        public ICommand PobierzListy
        {
            get
            {
                return new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);
            }
        }

        private bool CanPobierzListyExecute()
        {
            // Needs a working history connection and a selected account; a null _historia yields
            // false through the null-conditional and ?? false.
            return (_historia?.CzyPolaczeniePrawidlowe ?? false) && WybraneKonto != null;
        }

        /// <summary>
        /// Wykorzystywane do pobrania listy listów wysłanych w ostatnim czasie
        /// </summary>
        private void PobierzListyExecute()
        {
            // The grid is emptied first, so if the history read throws, the old rows are no longer
            // shown.
            WyswietloneListy = new ObservableCollection<ListPekaes>();
            {
                // The two flags come from the saved filter. BezManifestu gives (true, false),
                // Wszystkie gives (false, true) and any other value gives (false, false). The
                // range DataOd–DataDo and the selected account's Id narrow the result.
                var aListy = _historia.GetListyPekaes(0,
                  Filtry.PekaesWybranyFiltrPobierania == BezManifestu,
                  Filtry.PekaesWybranyFiltrPobierania == Wszystkie,
                  DataOd,
                  DataDo,
                  WybraneKonto.Id);

                // A new collection is assigned instead of adding items, so the setter raises its
                // notifications once.
                WyswietloneListy = new ObservableCollection<ListPekaes>(aListy.ToArray());
            }
        }

        public ICommand GenerujDokumentPrzekazaniaPaczek
        {
            get
            {
                return new RelayCommand(GenerujDokumentPrzekazaniaPaczekExecute, CanGenerujDokumentPrzekazaniaPaczekExecute);
            }
        }

        private bool CanGenerujDokumentPrzekazaniaPaczekExecute()
        {
            // Enabled whenever rows are shown, even if none is ticked; the execute method reports
            // that case itself.
            return (_historia?.CzyPolaczeniePrawidlowe ?? false) && WyswietloneListy.Any();
        }

        private void GenerujDokumentPrzekazaniaPaczekExecute()
        {
            // Only ticked rows go on the manifest.
            var aListyDoManifestu = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (aListyDoManifestu.Any())
            {
                var aNumeryListow = aListyDoManifestu.Select(x => x.NumerListu).ToList();

                #region Zamykamy przesylki w usłudze kuriera
                string aBlad = string.Empty;
                // The carrier returns zero or more handover document files and reports failure
                // through aBlad. A non-empty error stops here, before any shipment or history
                // record changes.
                List<byte[]> aPlikiDPPzwrocone = _usluga.PrzygotujManifest(aNumeryListow, DataManifestu, out aBlad);
                if (!string.IsNullOrEmpty(aBlad))
                {
                    _messageService.Show("Nie udało się przygotować manifestu." + Environment.NewLine + aBlad, "Przygotowanie manifestu", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Every selected shipment gets the same (empty) error text and manifest date.
                // SetZamkniecie runs before the history write because that write stores
                // item.NumerZamkniecia.
                foreach (var item in aListyDoManifestu)
                {
                    item.SetZamkniecie(aBlad, DataManifestu);
                    // The history status is set to Zamkniety for each selected shipment.
                    _historia.SetStatusZamkniecia(item.ID, StatusAplikacji.Zakonczony.ToString(), DataManifestu, item.NumerZamkniecia);
                }

                #endregion Zamykamy przesylki w usłudze kuriera

                #region Powiadomienia
                // One notification entry covers all closed shipment IDs and carries the logged-in
                // user's id. It is added after the history status writes.
                var aPowiadomienieDoWyslania = aListyDoManifestu.Select(x => x.ID).ToList();
                _powiadomienia.DodajNowePrzygotowanieManifestu(aPowiadomienieDoWyslania, AdminPrefs.Instance.GetIdZalogowanego());
                #endregion Powiadomienia

                #region WERYFIKACJA OPCJI WYDRUKU I WYDRUK DPP
                // A null or empty file list prints nothing, but the shipments above stay closed.
                if (aPlikiDPPzwrocone != null && aPlikiDPPzwrocone.Any())
                {
                    foreach (var item in aPlikiDPPzwrocone)
                    {
                        // The name combines the current date (yyyyMMdd) and time (hhmmss).
                        string aNazwaPliku = string.Format($"pekaes_dpp_{DateTime.Now:yyyyMMdd}_{DateTime.Now:hhmmss}");
                        // Printer use, printer name and copy count come from the Pekaes print
                        // settings; the print program comes from global preferences.
                        Drukowanie.WydrukujDpp(
                            item,
                            aNazwaPliku,
                            _ustWydruku.WysylajDppDoDrukarki,
                            _ustWydruku.NazwaDrukarkiDpp,
                            _ustWydruku.LiczbaKopiiDpp,
                            AdminPrefs.Instance.ProgramDoWydruku);
                    }
                }

                #endregion
            }
            else
                _messageService.Show("Zaznacz listy do załaczenia na manifeście.", "Przygotowanie manifestu", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public ICommand WydrukujListy
        {
            get
            {
                return new RelayCommand(WydrukujListyExecute, CanWydrukujListyExecute);
            }
        }

        private bool CanWydrukujListyExecute()
        {
            // Always enabled; an empty selection is reported inside the execute method.
            return true;
        }

        /// <summary>
        /// Służy do wydruku wszystkich aktualnie widocznych, zaznaczonych lp.
        /// </summary>
        private void WydrukujListyExecute()
        {
            // Collects the shipment numbers of the ticked rows only.
            var aNumerListowDoWydruku = WyswietloneListy.Where(x => x.Zaznaczony).Select(x => x.NumerListu).ToList();

            if (aNumerListowDoWydruku.Any())
            {
                foreach (var item in aNumerListowDoWydruku)
                {

                    // One carrier request per shipment, made without a label format, unlike the
                    // single-label command, which passes _ustWydruku.formatEtykiety.
                    StanOdpowiedziPobraniaPlikow aOdpowiedz = _usluga.PobierzEtykiete(item);
                    // A downloaded label may hold several files, and each one is printed or saved
                    // separately.
                    if (aOdpowiedz.Status == StatusPobraniaEtykiety.Pobrano)
                    {
                        foreach (var plik in aOdpowiedz.Pliki)
                        {
                            {
                                Drukowanie.WydrukujEtykietePdf(
                                            plik.Zawartosc,
                                            item,
                                            _ustWydruku.WysylajEtykieteDoDrukarki,
                                            _ustWydruku.NazwaDrukarkiEtykiet,
                                            AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                                            AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                                            AdminPrefs.Instance.ProgramDoWydruku);
                            }
                        }
                    }
                    else
                        _messageService.Show("Przy wydruku etykiet wystąpiły błędy:" + Environment.NewLine + aOdpowiedz.Bledy.ZlaczStringi(Environment.NewLine), "Wydruk listów", MessageBoxButton.OK, MessageBoxImage.Error);

                }
            }
            else
                _messageService.Show("Nie zaznaczono żadnych pozycji do wydruku", "Drukowanie LP", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public ICommand WydrukujEtykieteDoZaznaczonegoListu
        {
            get
            {
                return new RelayCommand(WydrukujEtykieteDoZaznaczonegoListuExecute, CanWydrukujEtykieteDoZaznaczonegoListuExecute);
            }
        }

        /// <summary>
        /// Needs only a selected row; it does not check the history connection.
        /// </summary>
        private bool CanWydrukujEtykieteDoZaznaczonegoListuExecute() => WybranyList != null;

        private void WydrukujEtykieteDoZaznaczonegoListuExecute()
        {
            // Uses the label format from the print settings.
            StanOdpowiedziPobraniaPlikow aOdpowiedz = _usluga.PobierzEtykiete(WybranyList.NumerListu, _ustWydruku.formatEtykiety);
            if (aOdpowiedz.Status == StatusPobraniaEtykiety.Pobrano)
            {
                foreach (var plik in aOdpowiedz.Pliki)
                {
                    Drukowanie.WydrukujEtykietePdf(
                                plik.Zawartosc,
                                WybranyList.NumerListu,
                                _ustWydruku.WysylajEtykieteDoDrukarki,
                                _ustWydruku.NazwaDrukarkiEtykiet,
                                AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                                AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                                AdminPrefs.Instance.ProgramDoWydruku);
                }
            }
            else
                _messageService.Show("Przy wydruku etykiet wystąpiły błędy:" + Environment.NewLine + aOdpowiedz.Bledy.ZlaczStringi(Environment.NewLine), "Wydruk listów", MessageBoxButton.OK, MessageBoxImage.Error);

        }

        public ICommand AnulkujPrzesylkeZAktualnych
        {
            get
            {
                return new RelayCommand(AnulkujPrzesylkeZAktualnychExecute, CanAnulkujPrzesylkeZAktualnychExecute);
            }
        }

        /// <summary>
        /// Cancelling touches both the carrier and history, so it needs a working connection and a
        /// selected row.
        /// </summary>
        private bool CanAnulkujPrzesylkeZAktualnychExecute() => (_historia?.CzyPolaczeniePrawidlowe ?? false) && WybranyList != null;
        private void AnulkujPrzesylkeZAktualnychExecute()
        {
            // The confirmation uses DXMessageBox directly rather than the injected message
            // service.
            if (MessageBoxResult.Yes == DXMessageBox.Show("Czy na pewno chcesz anulować przesyłkę?", "Anulowanie", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                // The row is removed from the grid only if both the carrier and history deletions
                // succeed.
                var aAnulowana = AnulujPrzesylke(WybranyList);

                if (aAnulowana)
                {
                    // The loop matches the row by ID, removes the first match and stops. Removing
                    // by index keeps the same collection, so the setter's command notifications do
                    // not fire.
                    for (int i = 0; i < WyswietloneListy.Count; i++)
                    {
                        if (WyswietloneListy[i].ID == WybranyList.ID)
                        {
                            WyswietloneListy.RemoveAt(i);
                            break;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Deletes in a fixed order: the permission check, then the carrier, then history. The
        /// history deletion runs only after the carrier accepts, and its result becomes the return
        /// value. If the carrier refuses, its error text is shown and false is returned.
        /// </summary>
        private bool AnulujPrzesylke(ListPekaes listDoAnulowania)
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PekaesUsuwanieListu);

            var aCzyAnulowana = false;
            var aBledy = string.Empty;
            // aBledy is passed by ref and filled with the carrier's error text when the deletion
            // fails.
            if (_usluga.UsunList(listDoAnulowania.NumerListu, ref aBledy))
            {
                aCzyAnulowana = _historia.UsunList(listDoAnulowania.ID, AdminPrefs.Instance.GetIdZalogowanego());
            }
            else
            {
                aCzyAnulowana = false;
                DXMessageBox.Show("Nie udało się anulować przesyłki." + Environment.NewLine + aBledy, "Anulowanie przesyłki", MessageBoxButton.OK, MessageBoxImage.Error);

            }
            return aCzyAnulowana;
        }

        public ICommand OtworzUstawieniaWydruku
        {
            get
            {
                return new RelayCommand(OtworzUstawieniaWydrukuExecute, CanOtworzUstawieniaWydrukuExecute);
            }
        }

        /// <summary>
        /// Always enabled; the permission check runs inside the execute method.
        /// </summary>
        public bool CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }

        /// <summary>
        /// Permission check, then the modal dialog, then the settings are re-read so changes apply
        /// to the next print.
        /// </summary>
        public void OtworzUstawieniaWydrukuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PekaesUstawieniaWydruku);
            new UstawieniaWydrukuPekaesView().ShowDialog();
            _ustWydruku = UstawieniaWydrukuPekaes.Odczytaj();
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
        /// The account dialog edits accounts through history; afterwards the profile settings are
        /// read again and the list and selection are rebuilt from them.
        /// </summary>
        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PekaesUstawieniaKonta);
            new KontaPekaesView(_historia).ShowDialog();
            _ustawienia = _historia.PobierzUstawienieAktualnegoProfilu<KontaPekaes>(RodzajUstawienia.PekaesKonta);

            // Assigning a new collection raises the DostepneKonta notification even if the
            // accounts are unchanged.
            DostepneKonta = new ObservableCollection<KontoPekaes>(_ustawienia.Konta);
            // The selection is looked up again by Id so it points at the reloaded instance, and the
            // carrier service is rebuilt from it. If the account was removed, the selection becomes
            // null, the service gets an empty account and the account-dependent commands disable.
            if (WybraneKonto != null)
                WybraneKonto = DostepneKonta.FirstOrDefault(x => x.Id == WybraneKonto.Id);
            _usluga = new PekaesApiService(WybraneKonto ?? new KontoPekaes());
        }

        public ICommand DodajListReczny
        {
            get
            {
                return new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute);
            }
        }

        /// <summary>
        /// A manual shipment takes its sender data from the selected account, so one must be
        /// selected.
        /// </summary>
        public bool CanDodajListRecznyExecute()
        {
            return WybraneKonto != null;
        }

        public void DodajListRecznyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PekaesDodanieRecznego);

            // An empty manual source record supplies the PMS id, kind, number and database name
            // for the new shipment.
            var aPustaPaczkaDoUtworzenia = DaneZrodla.Reczne();
            // Sender data comes from the account only when InneDaneNadawcy is set; otherwise an
            // empty contractor is used. Pickup is suggested for today and delivery for tomorrow,
            // with the delivery date inactive. The category is Paczkowa.
            var aListDoUtworzenia = new ListPekaes
            {
                ID = 0, //0 bo jest to List bez manifestu
                IdPms = aPustaPaczkaDoUtworzenia.Id,
                Pms = aPustaPaczkaDoUtworzenia.Rodzaj,
                NumerPms = aPustaPaczkaDoUtworzenia.Numer,
                NazwaBazy = aPustaPaczkaDoUtworzenia.NazwaBazy,
                GuidKonta = WybraneKonto.Id,
                NazwaKonta = WybraneKonto.Nazwa,
                MetodaEksportu = MetodaEksportuEnum.Reczny,
                KontaktNadawcy = WybraneKonto.KontaktNadawcy,
                Lokalizacja = WybraneKonto.DomyslnaLokalizacja,
                InnyAdresNadania = WybraneKonto.InneDaneNadawcy,
                Nadawca = WybraneKonto.InneDaneNadawcy ? WybraneKonto.DaneNadawcy : new KontrahentPekaes(),
                Podjecie = { SugerowanaData = DateTime.Today },
                Doreczenie = { SugerowanaData = DateTime.Today.AddDays(1), SugerowanaDataAktywna = false },
                Kategoria = KategoriaPekaes.Paczkowa,
            };

            // A separate service built from the selected account and the list saver does the
            // saving; it is not the _usluga field.
            var aServis = new PekaesService(WybraneKonto, _zapisywarkaDanychListu);

            // The manual shipment opens in the form before it is sent. The shared services are
            // passed along so the save can open dialogs and look up contractors.
            aServis.ZapiszList(listPekaes: aListDoUtworzenia,
                metoda: MetodaEksportuEnum.Reczny,
                historia: _historia,
                czyEdycjaPrzedEksportem: true,
                ustWydruku: _ustWydruku,
                windowService: _windowServcie,
                messageService: _messageService,
                wyszukiwarkaKontrahentow: _wyszukiwarkaKontrahentow);
        }



        #endregion CommandWasChanged



        #region Constructors
        /// <summary>
        /// Only prepares empty collections and the manifest date; history, filters and services
        /// stay unset.
        /// </summary>
        public ListyPekaesViewModel()
        {
            Inicjalizacja();
        }

        public ListyPekaesViewModel(Historia historia, FiltryAplikacji filtry, IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarkaDanychListu,
            IPowiadomieniaService powiadomienia)
        {
            // Inicjalizacja runs first, and the steps below replace its empty account collection.
            Inicjalizacja();
            _historia = historia;
            Filtry = filtry;

            _windowServcie = windowService;
            _messageService = messageService;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _zapisywarkaDanychListu = zapisywarkaDanychListu;
            _powiadomienia = powiadomienia;

            // Reads the Pekaes accounts of the current profile and preselects the one marked
            // default. If none is marked, the selection is null and the service gets an empty
            // account.
            _ustawienia = _historia.PobierzUstawienieAktualnegoProfilu<KontaPekaes>(RodzajUstawienia.PekaesKonta);
            DostepneKonta = new ObservableCollection<KontoPekaes>(_ustawienia.Konta);
            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            // Called directly because assigning WybraneKonto only notifies and does not create
            // _usluga.
            WybranoKontoExecute();

            // The two fetch options; PobierzListyExecute compares the saved choice against these
            // same values.
            FiltrPobierania = new ObservableCollection<string>() { Wszystkie, BezManifestu };

            _ustWydruku = UstawieniaWydrukuPekaes.Odczytaj();

            // The default range is the last 30 days up to today, set before the date-filter
            // helpers run.
            DataOd = DateTime.Today.AddDays(-30);
            DataDo = DateTime.Today;

            PrzypiszWszystkieFiltryDat();
            // Runs last, with the date filter choice saved in Filtry.
            ZmienUstawienieDatyExecute(Filtry.PekaesWybranyFiltrDaty);

        }


        /// <summary>
        /// Empty account and shipment collections and today's manifest date, so the bindings and
        /// the manifest command never meet a null collection.
        /// </summary>
        public void Inicjalizacja()
        {
            DostepneKonta = new ObservableCollection<KontoPekaes>();
            WyswietloneListy = new ObservableCollection<ListPekaes>();
            DataManifestu = DateTime.Today;

        }
        #endregion Constructors
    }
}
