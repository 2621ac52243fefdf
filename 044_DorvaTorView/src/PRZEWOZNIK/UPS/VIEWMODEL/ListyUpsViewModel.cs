/*
 * Runs the UPS shipment list screen. It loads the UPS accounts stored in the current profile's
 * settings and builds the UPS services for the chosen account. It fetches shipment records from
 * the history store by date range and manifest filter. Checked rows can be closed into a handover
 * document that is generated, recorded and printed. Labels can be reprinted or downloaded again
 * per shipment or per subpackage, and the selected shipment can be voided with UPS and deleted.
 * Each command getter builds a new command, so setters raise notifications under command names to
 * make bindings re-check whether the commands can run.
 */
using DevExpress.Xpf.Core;
using DorvaTor.External.Ups;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.UPS.VIEW;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.UPS.VIEWMODEL
{
    public class ListyUpsViewModel : ModulKurieraViewModelBase
    {
        /// <summary>
        /// History store used for every database read and write here; it stays null when the
        /// parameterless constructor is used, which is why the CanExecute checks reach it through
        /// ?. and default to false.
        /// </summary>
        Historia _historia;
        /// <summary>
        /// Accounts as last loaded from profile settings; replaced by PobierzKonta in the
        /// constructor and in OdswiezKonta.
        /// </summary>
        KontaUps _ustawienia;
        /// <summary>
        /// Print settings passed to every label print and download and to the handover document
        /// printout; reread after the print settings dialog closes.
        /// </summary>
        UstawieniaWydrukuUps _ustWydruku;
        /// <summary>
        /// API service used only for voiding shipments; built together with _usluga in
        /// WybranoKontoExecute, so it is null until that method has run once.
        /// </summary>
        UpsApiService _uslugaApi;
        /// <summary>
        /// Label print and download service tied to the account that was selected when
        /// WybranoKontoExecute last ran.
        /// </summary>
        UpsService _usluga;
        bool egzemplarzNaTestowy;
        ObservableCollection<KontoUps> dostepneKonta;
        /// <summary>
        /// Backing field for WybraneKonto; assigning it does not rebuild _usluga or _uslugaApi.
        /// </summary>
        KontoUps wybraneKonto;
        ObservableCollection<ListUps> wyswietloneListy;
        ListUps wybranyList;
        /// <summary>
        /// Closing date written onto each shipment when a handover document is generated.
        /// </summary>
        DateTime dataManifestu;

        /// <summary>
        /// Only sets up empty collections and the date; without the history store, every command
        /// that needs the database stays disabled.
        /// </summary>
        public ListyUpsViewModel()
        {
            Inicjalizacja();
        }

        public ListyUpsViewModel(Historia historia, FiltryAplikacji filtry, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IMessageBoxService messageService,
           IWindowService windowService, IZapisywanieDanychListu zapisywarkaDanychListu, IPowiadomieniaService powiadomienia, IHistoriaSlownikKrajow slownikKrajow) :
           base(messageService, windowService, historia, wyszukiwarkaKontrahentow, zapisywarkaDanychListu, powiadomienia, historia, slownikKrajow)
        {
            // Runs first so the collections exist before the account selection below raises
            // notifications and clears WyswietloneListy.
            Inicjalizacja();
            _historia = historia;
            Filtry = filtry;
            _ustawienia = PobierzKonta();
            DostepneKonta = new ObservableCollection<KontoUps>(_ustawienia.Konta);
            // Picks the first account flagged as default; if none is flagged, WybraneKonto stays
            // null and the services are not built here.
            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            // Builds the UPS services right away for the default account, so printing and voiding
            // work without the user choosing an account again.
            if (WybraneKonto != null && CanWybranoKontoExecute())
                WybranoKontoExecute();

            // The two fetch filter choices; PobierzListyExecute compares the stored choice against
            // these same strings to build its query flags.
            FiltrPobierania = new ObservableCollection<string>() { Wszystkie, BezManifestu };
            _ustWydruku = UstawieniaWydrukuUps.Odczytaj();
            // A default range of the last 30 days, for example from 30 days ago to today, is set
            // before the saved date filter choice is applied on the next lines.
            DataOd = DateTime.Today.AddDays(-30);
            DataDo = DateTime.Today;
            PrzypiszWszystkieFiltryDat();
            ZmienUstawienieDatyExecute(Filtry.UpsWybranyFiltrDaty);
        }

        /// <summary>
        /// Resets the displayed collections and sets the manifest date to today; called by both
        /// constructors before any other state is set.
        /// </summary>
        public void Inicjalizacja()
        {
            DostepneKonta = new ObservableCollection<KontoUps>();
            WyswietloneListy = new ObservableCollection<ListUps>();
            DataManifestu = DateTime.Today;
        }


        /// <summary>
        /// Backed by egzemplarzNaTestowy and only raises a change notification when the value
        /// actually differs.
        /// </summary>
        public bool CzySrodowiskoTestowe
        {
            get => egzemplarzNaTestowy;
            set
            {
                if (egzemplarzNaTestowy == value)
                    return;
                egzemplarzNaTestowy = value;
                OnPropertyChanged(nameof(CzySrodowiskoTestowe));
            }
        }

        /// <summary>
        /// Besides its own name, it notifies the account settings and service mapping commands, so
        /// bindings re-read them and re-check whether they can run.
        /// </summary>
        public ObservableCollection<KontoUps> DostepneKonta
        {
            get => dostepneKonta;
            set
            {
                if (Equals(dostepneKonta, value))
                    return;
                dostepneKonta = value;
                OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
                OnPropertyChanged(nameof(UstawieniaMapowaniaUslug));
                OnPropertyChanged(nameof(DostepneKonta));
            }
        }

        /// <summary>
        /// A change re-notifies every command whose availability depends on an account being
        /// chosen. The setter does not rebuild the services; that happens only in
        /// WybranoKontoExecute.
        /// </summary>
        public KontoUps WybraneKonto
        {
            get => wybraneKonto;
            set
            {
                if (Equals(wybraneKonto, value))
                    return;
                wybraneKonto = value;
                OnPropertyChanged(nameof(WybranoKonto));
                OnPropertyChanged(nameof(PobierzListy));
                OnPropertyChanged(nameof(GenerujDokumentPrzekazaniaPaczek));
                OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
                OnPropertyChanged(nameof(DodajListReczny));
                OnPropertyChanged(nameof(UstawieniaMapowaniaUslug));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }

        /// <summary>
        /// Private setter: the list is replaced as a whole by fetching or by choosing an account,
        /// and the notifications refresh the commands that depend on it.
        /// </summary>
        public ObservableCollection<ListUps> WyswietloneListy
        {
            get => wyswietloneListy;
            private set
            {
                if (Equals(wyswietloneListy, value))
                    return;
                wyswietloneListy = value;
                OnPropertyChanged(nameof(GenerujDokumentPrzekazaniaPaczek));
                OnPropertyChanged(nameof(WydrukujListy));
                OnPropertyChanged(nameof(AnulkujPrzesylkeZAktualnych));
                OnPropertyChanged(nameof(WyswietloneListy));
            }
        }

        /// <summary>
        /// The row under the cursor, which is separate from the per-row Zaznaczony check boxes; the
        /// single-row commands for label reprint, label download and voiding use only this row.
        /// </summary>
        public ListUps WybranyList
        {
            get => wybranyList;
            set
            {
                if (Equals(wybranyList, value))
                    return;
                wybranyList = value;
                OnPropertyChanged(nameof(WydrukujEtykieteDoZaznaczonegoListu));
                OnPropertyChanged(nameof(PobierzPonownieEtykiete));
                OnPropertyChanged(nameof(AnulkujPrzesylkeZAktualnych));
                OnPropertyChanged(nameof(WybranyList));
            }
        }

        /// <summary>
        /// A new closing date re-notifies the handover document command.
        /// </summary>
        public DateTime DataManifestu
        {
            get => dataManifestu;
            set
            {
                if (DateTime.Equals(dataManifestu, value))
                    return;
                dataManifestu = value;
                OnPropertyChanged(nameof(GenerujDokumentPrzekazaniaPaczek));
                OnPropertyChanged(nameof(DataManifestu));
            }
        }
        #region KOMENDY I METODY
        /// <summary>
        /// Ustawic wybrane konto apki 
        /// </summary>
        public ICommand WybranoKonto
        {
            get
            {
                return new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);
            }
        }

        /// <summary>
        /// Gate for the account-selection command: it can run only while an account is chosen.
        /// </summary>
        public bool CanWybranoKontoExecute()
        {
            return WybraneKonto != null;
        }
        /// <summary>
        /// ustawia użytkownika jaki będzie używany przez usługi
        /// </summary>
        public void WybranoKontoExecute()
        {
            WyswietloneListy = new ObservableCollection<ListUps>();
            if (WybraneKonto != null)
            {
                _usluga = new UpsService(WybraneKonto, ZapisywarkaDanychListu);
                _uslugaApi = new UpsApiService(WybraneKonto);
            }
            else
            {
                KontoUps kontoNieprawidlowe = new KontoUps();
                _usluga = new UpsService(kontoNieprawidlowe, ZapisywarkaDanychListu);
                _uslugaApi = new UpsApiService(kontoNieprawidlowe);
            }
        }


        public ICommand PobierzListy
        {
            get
            {
                return new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);
            }
        }

        /// <summary>
        /// Needs a working history connection and a chosen account, because the query filters by
        /// the account Id.
        /// </summary>
        private bool CanPobierzListyExecute()
        {
            return (_historia?.CzyPolaczeniePrawidlowe ?? false) && WybraneKonto != null;
        }

        /// <summary>
        /// The first flag is true only for the BezManifestu choice and the second only for
        /// Wszystkie, so exactly one is true when the stored choice is one of the two options. The
        /// list is cleared before the query and then replaced with the results.
        /// </summary>
        private void PobierzListyExecute()
        {
            WyswietloneListy = new ObservableCollection<ListUps>();
            List<ListUps> listy = _historia.GetListyUps(0,
                Filtry.UpsWybranyFiltrPobierania == BezManifestu, Filtry.UpsWybranyFiltrPobierania == Wszystkie,
                DataOd, DataDo, WybraneKonto.Id);
            WyswietloneListy = listy.ToObservableCollection();
        }
        public ICommand GenerujDokumentPrzekazaniaPaczek
        {
            get
            {
                return new RelayCommand(GenerujDokumentPrzekazaniaPaczekExecute, CanGenerujDokumentPrzekazaniaPaczekExecute);
            }
        }

        /// <summary>
        /// Needs a connection, at least one displayed row and an account. Whether any row is
        /// checked is tested only when the command runs.
        /// </summary>
        private bool CanGenerujDokumentPrzekazaniaPaczekExecute()
        {
            return (_historia?.CzyPolaczeniePrawidlowe ?? false) && WyswietloneListy.Any() && WybraneKonto != null;
        }

        /// <summary>
        /// Only checked rows go on the document. The history store supplies the next sequence
        /// number, ZestawienieService builds the file, and it returns the file path and, through
        /// the out parameter, the document number.
        /// </summary>
        private void GenerujDokumentPrzekazaniaPaczekExecute()
        {
            List<ListUps> zestawienie = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (zestawienie.Any())
            {
                List<IPozycjaZestawienia> zestawieniePoz = zestawienie.ToList<IPozycjaZestawienia>();
                int kolejnyNumer = _historia.GenerujKolejnyNumerZestawienia();
                string numerZestawienia = string.Empty;
                string sciezkaPliku = ZestawienieService.Generuj(zestawieniePoz, kolejnyNumer, out numerZestawienia, WybraneKonto.DaneNadawcy.Nazwisko,
                   WybraneKonto.DaneNadawcy.Numer, "DorvaTor2", Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny));
                // SetZamkniecie runs first, and only after it is NumerZamkniecia read to save the
                // completed status with the manifest date for each row.
                foreach (ListUps poz in zestawienie)
                {
                    poz.SetZamkniecie(numerZestawienia, DataManifestu);
                    _historia.SetStatusZamkniecia(poz.ID, ModelSTD.COMON.ENUMS.StatusAplikacji.Zakonczony.ToString(), DataManifestu, poz.NumerZamkniecia);
                }
                List<int> idListow = zestawienie.Select(x => x.ID).ToList();
                // After all rows are closed, one notification is recorded listing every included
                // shipment ID and the logged-in user.
                Powiadomienia.DodajNowePrzygotowanieManifestu(idListow, AdminPrefs.Instance.GetIdZalogowanego());
                // Prints the generated file using the printer, copy count and send-to-printer
                // choice from the UPS print settings.
                Drukowanie.WydrukujDpp(sciezkaPliku, _ustWydruku.WysylajDppDoDrukarki, _ustWydruku.NazwaDrukarkiDpp, _ustWydruku.LiczbaKopiiDpp, AdminPrefs.Instance.ProgramDoWydruku);
            }
            else
            {
                DXMessageBox.Show("Zaznacz listy do załaczenia na manifeście.", "Przygotowanie manifestu", MessageBoxButton.OK, MessageBoxImage.Error);
            }

        }

        public ICommand WydrukujListy
        {
            get
            {
                return new RelayCommand(WydrukujListyExecute, CanWydrukujListyExecute);
            }
        }

        /// <summary>
        /// Always true; an empty selection is reported only when the command runs.
        /// </summary>
        private bool CanWydrukujListyExecute()
        {
            return true;
        }

        /// <summary>
        /// Reprints labels for each checked row. Each row has its own try/catch, so a failure on
        /// one shipment shows an error naming its number and the loop moves on to the rest.
        /// </summary>
        private void WydrukujListyExecute()
        {
            List<ListUps> zaznaczone = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (zaznaczone.Any())
            {
                foreach (ListUps list in zaznaczone)
                {
                    try
                    {
                        DrukujPonownieList(list.ID);
                    }
                    catch (Exception ex)
                    {
                        DXMessageBox.Show($"Nie udało się wydrukować etykiety dla listu: {list.NumerListu}{Environment.NewLine}" + ex.Message, "Wydruk etykiety",
                            MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            else
                DXMessageBox.Show("Nie zaznaczono żadnych pozycji do wydruku", "Drukowanie LP", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Reloads the shipment by ID instead of trusting the displayed row, so a record deleted
        /// elsewhere gets a message instead of a print. A shipment with subpackages prints one
        /// label per subpackage number, for example three calls for three subpackages. Without
        /// subpackages it prints once, using the shipment number.
        /// </summary>
        private void DrukujPonownieList(int idListu)
        {
            ListUps list = _historia.GetListUps(idListu);
            if (list != null)
            {
                if (list.Podpaczki.Any())
                {
                    foreach (PodpaczkaUps pp in list.Podpaczki)
                    {
                        _usluga.WydrukujPonownieEtykiety(pp.NumerPodpaczki, _ustWydruku);
                    }
                }
                else
                    _usluga.WydrukujPonownieEtykiety(list.NumerListu, _ustWydruku);
            }
            else
                DXMessageBox.Show($"Nie znaleziono listu o ID {idListu} - sprawdź czy nie został usunięty na innym stanowisku",
                            "Wydruk listu", MessageBoxButton.OK, MessageBoxImage.Error);
        }
        /// <summary>
        /// wydruk etykiety 
        /// </summary>
        public ICommand WydrukujEtykieteDoZaznaczonegoListu
        {
            get
            {
                return new RelayCommand(WydrukujEtykieteDoZaznaczonegoListuExecute, CanWydrukujEtykieteDoZaznaczonegoListuExecute);
            }
        }

        private bool CanWydrukujEtykieteDoZaznaczonegoListuExecute()
        {
            return WybranyList != null;
        }

        /// <summary>
        /// Uses the same reload-and-print path as the bulk print, but only for the highlighted row.
        /// </summary>
        private void WydrukujEtykieteDoZaznaczonegoListuExecute()
        {
            DrukujPonownieList(WybranyList.ID);
        }

        public ICommand PobierzPonownieEtykiete
        {
            get
            {
                return new RelayCommand(PobierzPonownieEtykieteExecute, CanPobierzPonownieEtykieteExecute);
            }
        }

        /// <summary>
        /// Enabled only while a row is highlighted, since the download works on that row's ID.
        /// </summary>
        public bool CanPobierzPonownieEtykieteExecute()
        {
            return WybranyList != null;
        }

        public void PobierzPonownieEtykieteExecute()
        {
            PobierzPonownieEtykietePdf(WybranyList.ID);
        }

        /// <summary>
        /// Same lookup and subpackage branching as DrukujPonownieList, but calls
        /// PobierzPonownieEtykiety on the service instead of reprinting.
        /// </summary>
        private void PobierzPonownieEtykietePdf(int idListu)
        {
            ListUps list = _historia.GetListUps(idListu);
            if (list != null)
            {
                if (list.Podpaczki.Any())
                {
                    foreach (PodpaczkaUps pp in list.Podpaczki)
                    {
                        _usluga.PobierzPonownieEtykiety(pp.NumerPodpaczki, _ustWydruku);
                    }
                }
                else
                    _usluga.PobierzPonownieEtykiety(list.NumerListu, _ustWydruku);
            }
            else
                DXMessageBox.Show($"Nie znaleziono listu o ID {idListu} - sprawdź czy nie został usunięty na innym stanowisku",
                            "Wydruk listu", MessageBoxButton.OK, MessageBoxImage.Error);
        }


        public ICommand AnulkujPrzesylkeZAktualnych
        {
            get
            {
                return new RelayCommand(AnulkujPrzesylkeZAktualnychExecute, CanAnulkujPrzesylkeZAktualnychExecute);
            }
        }

        /// <summary>
        /// Needs a connection, because the record is deleted from the history store after the void.
        /// </summary>
        private bool CanAnulkujPrzesylkeZAktualnychExecute()
        {
            return (_historia?.CzyPolaczeniePrawidlowe ?? false) && WybranyList != null;
        }

        /// <summary>
        /// The permission check runs before any prompt. After confirmation, the shipment is voided
        /// through the UPS API. The row leaves the displayed list only when UsunList reports
        /// success, so a failed database delete keeps it visible.
        /// </summary>
        private void AnulkujPrzesylkeZAktualnychExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.UpsUsuwanieListu);
            if (MessageBoxResult.Yes == DXMessageBox.Show("Czy na pewno chcesz anulować przesyłkę?", "Anulowanie", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                if (_uslugaApi.Void(WybranyList.NumerListu).CzyUsunieto)
                {
                    if (_historia.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                        WyswietloneListy.Remove(WybranyList);
                }
                else
                {
                    // When UPS does not confirm the void, the user may still delete the record
                    // locally, and the same success check on UsunList applies.
                    if (MessageBoxResult.Yes == DXMessageBox.Show("Nie udało się anulować przesyłki w UPS. Czy mimo tego chcesz usunąć list z ProstejPaczki?",
                        "Usuwanie listu", MessageBoxButton.YesNo, MessageBoxImage.Question))
                        if (_historia.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                            WyswietloneListy.Remove(WybranyList);
                }
            }
        }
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
        /// ShowDialog blocks until the dialog closes, so the settings are reread only afterwards
        /// and the next print uses the saved changes.
        /// </summary>
        public void OtworzUstawieniaWydrukuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.UpsUstawieniaWydruku);
            new UstawieniaWydrukuUpsView().ShowDialog();
            _ustWydruku = UstawieniaWydrukuUps.Odczytaj();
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
        /// After the accounts dialog closes, the accounts are reloaded, because accounts may have
        /// been added, edited or removed there.
        /// </summary>
        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.UpsUstawieniaKonta);
            new KontaUpsView(_historia).ShowDialog();
            OdswiezKonta();
        }

        /// <summary>
        /// Rebuilds the account list from settings and restores the selection by matching Id
        /// instead of by object reference. If the previous account no longer exists, WybraneKonto
        /// becomes null. With no previous selection, the selection is left untouched.
        /// </summary>
        private void OdswiezKonta()
        {
            string idWybranegoKonta = WybraneKonto?.Id ?? string.Empty;
            _ustawienia = PobierzKonta();
            DostepneKonta = new ObservableCollection<KontoUps>(_ustawienia.Konta);
            if (!string.IsNullOrWhiteSpace(idWybranegoKonta))
            {
                this.WybraneKonto = DostepneKonta.FirstOrDefault(x => x.Id == idWybranegoKonta);
            }
        }

        /// <summary>
        /// Reads the UPS accounts stored under the current settings profile; used at startup, on
        /// refresh and before editing service mappings.
        /// </summary>
        private KontaUps PobierzKonta()
        {
            return BazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaUps>(RodzajUstawienia.UpsKonta);
        }

        public ICommand DodajListReczny
        {
            get
            {
                return new RelayCommand<object>(DodajListRecznyExecute, CanDodajListRecznyExecute);
            }
        }

        /// <summary>
        /// The parameter is ignored here; only an account is required.
        /// </summary>
        public bool CanDodajListRecznyExecute(object nazwaMetody)
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// The parameter must be the name of a MetodaEksportuEnum member, and Enum.Parse throws on
        /// any other text. The new shipment has ID 0, the account's sender data and a manual source
        /// stamped with the current time.
        /// </summary>
        public void DodajListRecznyExecute(object nazwaMetody)
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.UpsDodanieRecznego);
            MetodaEksportuEnum metodaEksportu = (MetodaEksportuEnum)Enum.Parse(typeof(MetodaEksportuEnum), nazwaMetody.ToString());
            ListUps poz = new ListUps() { ID = 0, MetodaEksportu = metodaEksportu, Nadawca = WybraneKonto.DaneNadawcy };
            DaneZrodla daneZrodla = DaneZrodla.Reczne();
            poz.ZapiszDaneZrodla(daneZrodla, DateTime.Now, WybraneKonto);
            // The Access Point method gets service code "70" with the ADL notification turned on;
            // every other method gets code "11".
            if (metodaEksportu == MetodaEksportuEnum.UpsAccessPoint)
            {
                poz.KodUslugi = "70";
                poz.Uslugi.PowiadomienieAdl = true;
            }
            else
                poz.KodUslugi = "11";
            // A fresh service is built for the current account, instead of using _usluga, and it
            // handles saving the shipment using the windowing, messaging and lookup helpers from
            // the base class.
            UpsService usluga = new UpsService(WybraneKonto, ZapisywarkaDanychListu);
            usluga.ZapiszList(poz, poz.MetodaEksportu, _historia, true, _ustWydruku, WybraneKonto, WindowService, MessageService, SlownikPaczek, WyszukiwarkaKontrahentow);
        }

        public ICommand UstawieniaMapowaniaUslug
        {
            get
            {
                return new RelayCommand<object>(UstawieniaMapowaniaUslugExecute, CanUstawieniaMapowaniaUslugExecute);
            }
        }
        /// <summary>
        /// Needs both an account and a command parameter, because the parameter selects which
        /// service list is edited.
        /// </summary>
        public bool CanUstawieniaMapowaniaUslugExecute(object value)
        {
            return WybraneKonto != null && value != null;
        }
        /// <summary>
        /// If TryParse fails, metodaEksportu keeps the enum's zero value and the switch decides
        /// from that. Methods other than Ups and UpsAccessPoint end in the ArgumentException.
        /// </summary>
        public void UstawieniaMapowaniaUslugExecute(object value)
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.UpsUstawieniaDozwolonychUslug);
            Enum.TryParse(value.ToString(), out MetodaEksportuEnum metodaEksportu);
            switch (metodaEksportu)
            {
                case MetodaEksportuEnum.Ups:
                case MetodaEksportuEnum.UpsAccessPoint:
                    if (WybraneKonto == null)
                    {
                        MessageService.Show("Wybierz najpierw konto dla którego chcesz wybrać usługi", "Usługi UPS", MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // Loads a fresh copy of all accounts rather than using _ustawienia, then edits
                    // the matching account inside it, so the whole set can be serialized back at
                    // once.
                    KontaUps wszystkieKonta = PobierzKonta();
                    KontoUps uslugiKonta = wszystkieKonta.GetKonto(WybraneKonto.Id);
                    // Covers an account removed in settings since it was chosen; the user is told
                    // and nothing is changed.
                    if (uslugiKonta == null)
                    {
                        MessageService.Show("Aktualnie wybrane konto nie istnieje już w bazie. Wybierz inne konto", "Usługi UPS", MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    List<UslugaNaKraj> uslugiDoOkreslenia;
                    List<UslugaDoMapowania> uslugi;
                    // Each method pairs the account's current country assignments with its own
                    // catalogue of selectable codes, so the Ups and UpsAccessPoint lists are
                    // edited separately.
                    switch (metodaEksportu)
                    {
                        case MetodaEksportuEnum.Ups:
                            uslugiDoOkreslenia = uslugiKonta.DostepneUslugi;
                            uslugi = KodUslugiUps.GetDostepneKody().Select(x => new UslugaDoMapowania(x.Kod, x.Opis)).ToList();
                            break;
                        case MetodaEksportuEnum.UpsAccessPoint:
                            uslugiDoOkreslenia = uslugiKonta.DostepneUslugiAccessPoint;
                            uslugi = KodUslugiUps.GetDostepneKodyAccessPoint().Select(x => new UslugaDoMapowania(x.Kod, x.Opis)).ToList();
                            break;
                        default:
                            throw new NotImplementedException(string.Format("Brak obsługi metody {0} przy odczytywaniu konfiguracji usług dostępnych w poszczególnych krajach", metodaEksportu));
                    }
                    bool czyZapisano;
                    // Opens the per-country configuration; the out flag reports whether the user
                    // saved, and a false value leaves the settings unchanged.
                    List<UslugaNaKraj> uslugiKraje = KonfigurujUslugiNaKraj(uslugiDoOkreslenia, uslugi, out czyZapisano);
                    if (czyZapisano)
                    {
                        switch (metodaEksportu)
                        {
                            case MetodaEksportuEnum.Ups:
                                uslugiKonta.DostepneUslugi = uslugiKraje;
                                break;
                            case MetodaEksportuEnum.UpsAccessPoint:
                                uslugiKonta.DostepneUslugiAccessPoint = uslugiKraje;
                                break;
                            default:
                                throw new NotImplementedException(string.Format("Brak obsługi metody {0} przy zapisywaniu konfiguracji usług dostępnych w poszczególnych krajach", metodaEksportu));
                        }
                        // Writes the whole serialized account set back to the current profile,
                        // then reloads the accounts so DostepneKonta shows the new mappings and
                        // the selection is restored by Id.
                        BazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.UpsKonta, Serializacja.SerializeObjectToString(wszystkieKonta));
                        OdswiezKonta();
                    }
                    break;
                default:
                    throw new ArgumentException(string.Format("Nieprawidłowe wskazanie metody: {0}", value));
            }
        }
        #endregion

    }
}
