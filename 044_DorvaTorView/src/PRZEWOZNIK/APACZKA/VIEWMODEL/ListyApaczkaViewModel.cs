/*
 * Lets a user list, print, close into handover manifests, delete and manually add shipping
 * waybills for Apaczka accounts, as a WPF view model. The constructor loads the current profile's
 * Apaczka accounts through Historia, picks the default one and builds the ApaczkaApiService that
 * every print and manifest call goes through; choosing another account rebuilds that service.
 * Waybills are fetched from Historia by date range and download filter. Rows ticked via Zaznaczony
 * feed the manifest and bulk print commands, while the single selected row (WybranyList) feeds
 * single-label reprint and delete. Setters raise PropertyChanged for command property names so
 * bindings re-read them and get a fresh RelayCommand with re-evaluated can-execute.
 */
using DevExpress.Xpf.Core;
using DorvaTor.External.Apaczka;
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.APACZKA.VIEW;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.APACZKA.VIEWMODEL
{
    /// <summary>
    /// Commands are exposed as properties whose getters create a new RelayCommand on every read, so
    /// notifying a command's name is how its enabled state is refreshed.
    /// </summary>
    public class ListyApaczkaViewModel : ModulKurieraViewModelBase
    {

        /// <summary>
        /// Source of profile settings, stored waybills, closing status updates and deletion; set
        /// only by the full constructor.
        /// </summary>
        private Historia _historia;
        /// <summary>
        /// Accounts read from the current profile; re-read after the account settings dialog
        /// closes.
        /// </summary>
        private KontaApaczka _ustawienia;
        /// <summary>
        /// Print settings for labels and handover documents; re-read after the print settings
        /// dialog closes.
        /// </summary>
        private UstawieniaWydrukuApaczka _ustWydruku;
        /// <summary>
        /// API client bound to one account; replaced in the constructor and whenever an account is
        /// chosen, so it must match WybraneKonto before printing.
        /// </summary>
        private ApaczkaApiService _usluga;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private IZapisywanieDanychListu _zapisywarka;
        private IPowiadomieniaService _powiadomienia;

        /// <summary>
        /// Backing fields for the bindable properties below; each setter returns early when the new
        /// value equals the old one.
        /// </summary>
        private Boolean czySrodowiskoTestowe;
        private ObservableCollection<KontoApaczka> dostepneKonta;
        private KontoApaczka wybraneKonto;
        private ObservableCollection<ListApaczka> wyswietloneListy;
        private ListApaczka wybranyList;
        private ObservableCollection<MetodaEksportu> dostepneMetodyDlaListuRecznego;
        private MetodaEksportu wybranaMetodaDlaListuRecznego;

        /// <summary>
        /// Creates only the empty collections; no services, settings or filters are assigned here.
        /// </summary>
        public ListyApaczkaViewModel()
        {
            Inicjalizacja();
        }


        /// <summary>
        /// Order matters: collections are created first, dependencies stored, then settings are
        /// read through _historia, which must already be set.
        /// </summary>
        public ListyApaczkaViewModel(Historia historia, FiltryAplikacji filtry, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka, IPowiadomieniaService powiadomienia)
        {
            Inicjalizacja();
            _historia = historia;
            Filtry = filtry;
            this._windowService = windowService;
            this._messageService = messageService;
            this._wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _zapisywarka = zapisywarka;
            this._powiadomienia = powiadomienia;

            _ustawienia = _historia.PobierzUstawienieAktualnegoProfilu<KontaApaczka>(RodzajUstawienia.ApaczkaKonta);
            DostepneKonta = new ObservableCollection<KontoApaczka>(_ustawienia.Konta);
            // Null when no account is flagged as default, in which case the command checks that
            // need an account fail until the user picks one.
            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            if (WybraneKonto != null)
            {
                _usluga = new ApaczkaApiService(WybraneKonto);
            }
            else
            {
                // Falls back to a client built on an empty account so _usluga is never null, even
                // with no default account.
                _usluga = new ApaczkaApiService(new KontoApaczka());
            }
            // Only these two options exist; PobierzListyExecute compares the stored filter against
            // them to build its query flags.
            FiltrPobierania = new ObservableCollection<string>() { Wszystkie, BezManifestu };
            _ustWydruku = UstawieniaWydrukuApaczka.Odczytaj();

            // Default range covers the last 30 days up to today, e.g. for day D the range is D−30
            // to D, before any stored date filter is applied.
            DataOd = DateTime.Today.AddDays(-30);
            DataDo = DateTime.Today;

            PrzypiszWszystkieFiltryDat();
            // Applies the date filter remembered in the application filters, which may override
            // the default range set just above.
            ZmienUstawienieDatyExecute(Filtry.ApaczkaWybranyFiltrDaty);

            var metApaczka = MetodyEksportu.Instance;
            // The manual-waybill picker offers exactly these five carrier methods, in this order.
            DostepneMetodyDlaListuRecznego = new ObservableCollection<MetodaEksportu>()
            {
                metApaczka.GetMetoda(MetodaEksportuEnum.APaczkaDPD),
                metApaczka.GetMetoda(MetodaEksportuEnum.APaczkaInPostKurier),
                metApaczka.GetMetoda(MetodaEksportuEnum.APaczkaUps),
                metApaczka.GetMetoda(MetodaEksportuEnum.APaczkaValrovia),
                metApaczka.GetMetoda(MetodaEksportuEnum.APaczkaDhl)
            };
            // The first entry (the DPD method) is preselected, so the manual add command is
            // enabled as soon as an account is selected.
            WybranaMetodaDlaListuRecznego = DostepneMetodyDlaListuRecznego.FirstOrDefault();

        }

        #region właściwości, pola

        /// <summary>
        /// Public so the collections can be reset; it replaces them with new empty instances, which
        /// raises change notifications.
        /// </summary>
        public void Inicjalizacja()
        {
            DostepneKonta = new ObservableCollection<KontoApaczka>();
            WyswietloneListy = new ObservableCollection<ListApaczka>();
            DostepneMetodyDlaListuRecznego = new ObservableCollection<MetodaEksportu>();
        }

        public Boolean CzySrodowiskoTestowe
        {
            get { return czySrodowiskoTestowe; }
            set
            {
                if (czySrodowiskoTestowe == value) return;
                czySrodowiskoTestowe = value;
                OnPropertyChanged(nameof(CzySrodowiskoTestowe));
            }
        }

        /// <summary>
        /// Dostępne konta apaczka w systemie
        /// </summary>
        public ObservableCollection<KontoApaczka> DostepneKonta
        {
            get { return dostepneKonta; }
            set
            {
                // Equals on collections compares references, so assigning a new collection always
                // notifies even when its contents are the same.
                if (Equals(dostepneKonta, value)) return;
                dostepneKonta = value;
                // Notifies the account settings command too so that binding is re-read along with
                // the account list.
                OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
                OnPropertyChanged(nameof(DostepneKonta));
            }
        }

        /// <summary>
        /// Wybrane konto apaczki na komputerze
        /// </summary>
        public KontoApaczka WybraneKonto
        {
            get { return wybraneKonto; }
            set
            {
                if (Equals(wybraneKonto, value)) return;
                wybraneKonto = value;
                // Re-reads every command whose can-execute depends on an account being selected.
                OnPropertyChanged(nameof(WybranoKonto));
                OnPropertyChanged(nameof(PobierzListy));
                OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
                OnPropertyChanged(nameof(DodajListReczny));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }

        /// <summary>
        /// Private setter: only this class replaces the displayed list, and each replacement
        /// refreshes the commands that work on the displayed rows.
        /// </summary>
        public ObservableCollection<ListApaczka> WyswietloneListy
        {
            get { return wyswietloneListy; }
            private set
            {
                if (Equals(wyswietloneListy, value)) return;
                wyswietloneListy = value;
                OnPropertyChanged(nameof(GenerujDokumentPrzekazaniaPaczek));
                OnPropertyChanged(nameof(WydrukujListy));
                OnPropertyChanged(nameof(WydrukujListyZbiorczo));
                OnPropertyChanged(nameof(UsunList));
                OnPropertyChanged(nameof(WyswietloneListy));
            }
        }

        public ListApaczka WybranyList
        {
            get { return wybranyList; }
            set
            {
                if (Equals(wybranyList, value)) return;
                wybranyList = value;
                // Single-label reprint and delete both depend on a selected row, so both are
                // refreshed.
                OnPropertyChanged(nameof(WydrukujEtykieteDoZaznaczonegoListu));
                OnPropertyChanged(nameof(UsunList));
                OnPropertyChanged(nameof(WybranyList));
            }
        }
        /// <summary>
        /// Dostepne metody eksportu dla recznie dodanych listów
        /// </summary>
        public ObservableCollection<MetodaEksportu> DostepneMetodyDlaListuRecznego
        {
            get { return dostepneMetodyDlaListuRecznego; }
            set
            {
                if (Equals(dostepneMetodyDlaListuRecznego, value)) return;
                dostepneMetodyDlaListuRecznego = value;
                OnPropertyChanged(nameof(DostepneMetodyDlaListuRecznego));
            }
        }
        /// <summary>
        /// Wybrana metoda eksportu dla listu dodanego ręcznie
        /// </summary>
        public MetodaEksportu WybranaMetodaDlaListuRecznego
        {
            get { return wybranaMetodaDlaListuRecznego; }
            set
            {
                if (Equals(wybranaMetodaDlaListuRecznego, value)) return;
                wybranaMetodaDlaListuRecznego = value;
                OnPropertyChanged(nameof(DodajListReczny));
                OnPropertyChanged(nameof(WybranaMetodaDlaListuRecznego));
            }
        }


        #endregion

        #region akcje

        /// <summary>
        /// Bound to account selection; clears the grid and rebinds the API client to the chosen
        /// account.
        /// </summary>
        public ICommand WybranoKonto
        {
            get { return new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute); }
        }

        public bool CanWybranoKontoExecute()
        {
            return WybraneKonto != null;
        }

        public void WybranoKontoExecute()
        {
            // Clears the rows first so waybills from the previous account cannot be printed or
            // closed with the new account's client.
            WyswietloneListy = new ObservableCollection<ListApaczka>();
            _usluga = new ApaczkaApiService(WybraneKonto);
        }

        /// <summary>
        /// Pobiera listy nadane w ramach wybranego konta apaczki
        /// </summary>
        public ICommand PobierzListy
        {
            get { return new RelayCommand(PobierzListyExecute, CanPobierzListyExecute); }
        }

        /// <summary>
        /// Needs a working Historia connection and a chosen account; with no Historia set, the
        /// null-conditional yields false.
        /// </summary>
        private Boolean CanPobierzListyExecute()
        {
            return (_historia?.CzyPolaczeniePrawidlowe ?? false) && WybraneKonto != null;
        }

        /// <summary>
        /// Pobiera listy nadane w ramach wybranego konta apaczki
        /// </summary>
        private void PobierzListyExecute()
        {
            // Clearing before the query makes the grid empty while loading.
            WyswietloneListy = new ObservableCollection<ListApaczka>();
            // The two flags come from the stored filter: BezManifestu gives (true, false),
            // Wszystkie gives (false, true); results are limited to DataOd–DataDo and the chosen
            // account.
            var listy = _historia.GetListyApaczka(0,
                            Filtry.ApaczkaWybranyFiltrPobierania == BezManifestu, Filtry.ApaczkaWybranyFiltrPobierania == Wszystkie,
                            DataOd, DataDo, WybraneKonto.Id);
            WyswietloneListy = listy.ToObservableCollection();
        }


        public ICommand GenerujDokumentPrzekazaniaPaczek
        {
            get
            {
                return new RelayCommand(GenerujDokumentPrzekazaniaPaczekExecute,
                    CanGenerujDokumentPrzekazaniaPaczekExecute);
            }
        }

        private Boolean CanGenerujDokumentPrzekazaniaPaczekExecute()
        {
            // Enabled when at least one row is displayed; whether any row is ticked is checked
            // only on execute.
            return (_historia?.CzyPolaczeniePrawidlowe ?? false) && (WyswietloneListy.Any());
        }

        /// <summary>
        ///     Generuje Dokument przekazania paczek (Manifest) dla wybranych listów z datagrida.
        /// </summary>
        private void GenerujDokumentPrzekazaniaPaczekExecute()
        {
            // Only ticked rows go on the manifest, not the single selected row.
            List<ListApaczka> listy = WyswietloneListy.Where(x => x.Zaznaczony).ToList();

            if (listy.Any())
            {
                // The API works with Apaczka's own identifiers, while local updates below use the
                // local ID.
                List<long> pobraneIdentyfikatory = listy.Select(x => x.IdentyfikatorApaczka)
                    .ToList();
                StanOdpowiedziPobraniaPliku manifest =
                    _usluga.DrukujManifest(pobraneIdentyfikatory);
                // Any status other than POBRANO shows the returned errors: no closing number is
                // written and nothing is printed.
                if (manifest.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    // One timestamp is shared by all lists so they get the same closing number and
                    // time.
                    DateTime terazXZ = DateTime.Now;
                    //Wpisuje numery zamknięcia dla listów
                    string numerZamkniecia = terazXZ.ToString("yyyy-MM-dd_HH-mm");
                    foreach (ListApaczka list in listy)
                    {
                        // Updates the in-memory row first, then persists the PP_PMA status using
                        // the number the row now holds.
                        list.SetZamkniecie(numerZamkniecia,terazXZ);
                        _historia.SetStatusZamkniecia(list.ID, StatusAplikacji.PP_PMA.ToString(), terazXZ, list.NumerZamkniecia);
                    }

                    List<int> idListow = listy.Select(x => x.ID).ToList();
                    // Records one notification for the whole batch, tagged with the logged-in
                    // user's id.
                    _powiadomienia.DodajNowePrzygotowanieManifestu(idListow, AdminPrefs.Instance.GetIdZalogowanego());

                    // The handover document is printed only after all lists are marked closed,
                    // using the DPP printer, copy count and send-to-printer flag from print
                    // settings.
                    Drukowanie.WydrukujDpp(manifest.Plik.Zawartosc, numerZamkniecia,
                        _ustWydruku.WysylajDppDoDrukarki, _ustWydruku.NazwaDrukarkiDpp,
                        _ustWydruku.LiczbaKopiiDpp, AdminPrefs.Instance.ProgramDoWydruku);
                }
                else
                {
                    _messageService.Show(
                        "Przy generowaniu manifestu wystąpiły błędy:" + Environment.NewLine + manifest.Bledy.ZlaczStringi(Environment.NewLine),
                        "Przygotowanie manifestu", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                
            }
            else
            {
                // Reached when rows are displayed but none is ticked.
                DXMessageBox.Show("Zaznacz listy do załaczenia na manifeście.", "Przygotowanie manifestu",
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Przekazuje zaznaczone listy do wydruku LP
        /// </summary>
        public ICommand WydrukujListy
        {
            get { return new RelayCommand(WydrukujListyExecute, CanWydrukujListyExecute); }
        }

        /// <summary>
        /// Always enabled; the empty-selection case is handled inside the execute method with a
        /// message.
        /// </summary>
        private bool CanWydrukujListyExecute()
        {
            return true;
        }

        private void WydrukujListyExecute()
        {
            // Ticked rows are reprinted one by one, each with its own API call and print job.
            var wybraneRekordy = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (wybraneRekordy.Any())
            {
                foreach (var list in wybraneRekordy)
                {
                    // Each list is wrapped separately so one failed label reports its waybill
                    // number and the loop continues with the rest.
                    try
                    {
                        DrukujPonownieList(list.IdentyfikatorApaczka, list.NumerListu);
                    }
                    catch (Exception ex)
                    {
                        DXMessageBox.Show("Nie udało się wydrukować etykiety dla listu: " + list.NumerListu + Environment.NewLine + ex.Message, "Wydruk etykiety",
                            MessageBoxButton.OK, MessageBoxImage.Error);
                    }

                }
            }
            else
            {
                DXMessageBox.Show("Nie zaznaczono żadnych pozycji do wydruku", "Drukowanie LP",
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        ///  Przekazuje zaznaczone listy do wydruku LP w formie zbiorczej
        /// </summary>
        public ICommand WydrukujListyZbiorczo
        {
            get { return new RelayCommand(WydrukujListyZbiorczoExecute, CanWydrukujListyZbiorczoExecute); }
        }

        private bool CanWydrukujListyZbiorczoExecute()
        {
            return true;
        }

        private void WydrukujListyZbiorczoExecute()
        {
            var wybraneRekordy = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (wybraneRekordy.Any())
            {
                // Unlike WydrukujListyExecute, all ticked identifiers go in one request and come
                // back as a single combined PDF.
                var identyfikatory = wybraneRekordy.Select(x => x.IdentyfikatorApaczka).ToList();
                StanOdpowiedziPobraniaPliku etykieta = _usluga.DrukujEtykieteZbiorczo(identyfikatory);
                if (etykieta.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    // The combined file is named "apaczka_zbiorczy" and printed with the
                    // send-to-printer flag false and an empty printer name, ignoring the label
                    // printer in print settings.
                    Drukowanie.WydrukujEtykietePdf(etykieta.Plik.Zawartosc, "apaczka_zbiorczy", false, string.Empty,
                         AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                         AdminPrefs.Instance.ProgramDoWydruku);
                }
                else
                {
                    _messageService.Show(
                        "Przy wydruku wystąpiły błędy:" + Environment.NewLine + etykieta.Bledy.ZlaczStringi(Environment.NewLine),
                         "Wydruk listów", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                // This variant reports through the injected message service, whereas the per-list
                // print uses DXMessageBox directly.
                _messageService.Show("Nie zaznaczono żadnych pozycji do wydruku", "Drukowanie LP",
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        ///  Drukuje ponownie etykietę dla zaznaczonego listu
        /// </summary>
        public ICommand WydrukujEtykieteDoZaznaczonegoListu
        {
            get { return new RelayCommand(WydrukujEtykieteDoZaznaczonegoListuExecute, CanWydrukujEtykieteDoZaznaczonegoListuExecute); }
        }

        private bool CanWydrukujEtykieteDoZaznaczonegoListuExecute()
        {
            // Depends on the grid's current row, not the ticked rows.
            return WybranyList != null;
        }

        private void WydrukujEtykieteDoZaznaczonegoListuExecute()
        {
            // Reuses the same path as the per-list print, so errors show in the message service
            // rather than throwing.
            DrukujPonownieList(WybranyList.IdentyfikatorApaczka, WybranyList.NumerListu);
        }

        public ICommand OtworzUstawieniaWydruku
        {
            get { return new RelayCommand(OtworzUstawieniaWydrukuExecute, CanOtworzUstawieniaWydrukuExecute); }
        }

        public bool CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }

        public void OtworzUstawieniaWydrukuExecute()
        {
            // Checks the user's permission for print settings before the dialog opens.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.ApaczkaUstawieniaWydruku);
            var okno = new UstawieniaWydrukuApaczkaView();
            okno.ShowDialog();
            // The dialog is modal, so settings are re-read only after it closes and are used by
            // later prints.
            _ustWydruku = UstawieniaWydrukuApaczka.Odczytaj();
        }

        public ICommand OtowrzUstawieniaDostepu
        {
            get { return new RelayCommand(OtowrzUstawieniaDostepuExecute, CanOtowrzUstawieniaDostepuExecute); }
        }

        public bool CanOtowrzUstawieniaDostepuExecute()
        {
            return true;
        }

        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.ApaczkaUstawieniaKonta);
            // The account dialog gets Historia and the country list so it can edit and save the
            // profile's accounts.
            var okno = new KontaApaczkaView(_historia, KrajeApaczka.Instance.GetKraje());
            okno.ShowDialog();
            this._ustawienia = _historia.PobierzUstawienieAktualnegoProfilu<KontaApaczka>(RodzajUstawienia.ApaczkaKonta);
            // A new collection is assigned so bindings pick up added or removed accounts.
            this.DostepneKonta = new ObservableCollection<KontoApaczka>(_ustawienia.Konta);
            if (WybraneKonto != null)
            {
                // Reselects the same account by Id from the reloaded list; if it was deleted this
                // yields null, which disables the commands that need an account.
                this.WybraneKonto = DostepneKonta.FirstOrDefault(x => x.Id == WybraneKonto.Id);
            }
        }

        /// <summary>
        /// Usuwa zaznaczony list
        /// </summary>
        public ICommand UsunList
        {
            get { return new RelayCommand(UsunListExecute, CanUsunListExecute); }
        }

        public bool CanUsunListExecute()
        {
            return WybranyList != null;
        }

        /// <summary>
        /// Usuwa zaznaczony list
        /// </summary>
        public void UsunListExecute()
        {
            // Permission is checked before the confirmation prompt is shown.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.ApaczkaUsuwanieListu);
            var wynik = DXMessageBox.Show("Czy na pewno chcesz usunąć list " + WybranyList.NumerListu + "?", "Usuwanie",
                MessageBoxButton.YesNo,
                                   MessageBoxImage.Question);
            if (wynik == MessageBoxResult.Yes)
            {
                // Deletion is recorded with the logged-in user's id; the row is removed from the
                // grid only when Historia reports success.
                bool list = _historia.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego());
                if (list)
                {
                    WyswietloneListy.Remove(WybranyList);
                }
            }
        }

        public ICommand DodajListReczny
        {
            get { return new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute); }
        }

        public bool CanDodajListRecznyExecute()
        {
            // Needs both an account and a carrier method, the two values the new waybill is built
            // from.
            return WybraneKonto != null && WybranaMetodaDlaListuRecznego != null;
        }

        /// <summary>
        /// Dodaje ręcznie list dla wybranego konta apaczki
        /// </summary>
        public void DodajListRecznyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.ApaczkaDodanieRecznego);
            // Source data marked as manual, used to fill the source fields of the new waybill.
            DaneZrodla daneReczne = DaneZrodla.Reczne();
            // ID 0 marks a waybill not yet saved; sender, account id and name come from the
            // selected account, and pickup defaults to today.
            ListApaczka listApaczka = new ListApaczka
            {
                ID = 0,
                IdPms = daneReczne.Id,
                Pms = daneReczne.Rodzaj,
                NumerPms = daneReczne.Numer,
                NazwaBazy = daneReczne.NazwaBazy,
                GuidKonta = WybraneKonto.Id,
                NazwaKonta = WybraneKonto.Nazwa,
                MetodaEksportu = WybranaMetodaDlaListuRecznego.Metoda,
                Nadawca = WybraneKonto.DaneNadawcy,
                Odbior = new OdbiorApaczka { Data = DateTime.Today },
                UslugaKurierska = UslugaKurieraApaczka.GetUslugaPoMetodzie(WybranaMetodaDlaListuRecznego.Metoda).FirstOrDefault()
            };
            // A separate service bound to the selected account and the data saver handles the save
            // flow, with the true flag passed for this manual add.
            ApaczkaService apaczkaService = new ApaczkaService(WybraneKonto,this._zapisywarka);
            apaczkaService.ZapiszList(listApaczka, WybranaMetodaDlaListuRecznego.Metoda, _historia, true, _ustWydruku,
               _windowService, _messageService, _wyszukiwarkaKontrahentow);
        }

        #endregion

        #region metody prywatne

        /// <summary>
        /// Drukuje listy dla już wcześniej nadanych listów 
        /// </summary>
        /// <param name="identyfikator">Identyfikator listu z apaczki</param>
        /// <param name="numerListu">Numer listu</param>
        private void DrukujPonownieList(long identyfikator, string numerListu)
        {
            // Fetches the label for an already registered waybill from Apaczka by its identifier;
            // the waybill number is used only to name the printed file.
            StanOdpowiedziPobraniaPliku etykieta = _usluga.DrukujEtykiete(identyfikator);
            if (etykieta.Status == StatusPobraniaEtykiety.Pobrano)
            {
                // Prints using the label printer settings and the global copy path, save mode and
                // print program.
                Drukowanie.WydrukujEtykietePdf(etykieta.Plik.Zawartosc, numerListu,
                    _ustWydruku.WysylajEtykieteDoDrukarki, _ustWydruku.NazwaDrukarkiEtykiet,
                    AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
            }
            else
            {
                // Any non-downloaded status shows all returned errors joined by new lines, and
                // nothing is printed.
                _messageService.Show(
                            "Przy wydruku etykiety wystąpiły błędy: " + Environment.NewLine +
                            etykieta.Bledy.ZlaczStringi(Environment.NewLine), "Wydruk etykiety",
                            MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        #endregion


    }
}
