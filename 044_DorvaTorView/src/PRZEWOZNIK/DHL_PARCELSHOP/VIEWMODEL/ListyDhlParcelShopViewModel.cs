/*
 * Runs the DHL ParcelShop shipment list screen. It loads the current profile's accounts and picks
 * the default one. It lists stored shipments by date range and manifest filter, prints their
 * labels, deletes them, adds shipments by hand, and downloads and prints the day's manifest before
 * optionally closing that day's shipments. The single Historia object passed to the constructor
 * backs most of the interface fields. `_usluga` is built for the selected account only when
 * `WybranoKontoExecute` runs, and label printing, deletion and the manifest all go through it.
 * `_ustWydruku` is loaded from its file the first time any print or add path needs it, and later
 * uses reuse that copy.
 */
using DorvaTor.External.Dhl;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.POWIADOMIENIA;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.DHL_PARCELSHOP.VIEWMODEL
{
    /// <summary>
    /// `Filtry`, `DataOd`, `DataDo`, `OnPropertyChanged` and the date filter helpers used below are
    /// not declared in this class, so they come from `ModulKurieraViewModelBase`.
    /// </summary>
    public class ListyDhlParcelShopViewModel : ModulKurieraViewModelBase
    {
        /// <summary>
        /// Wraps the shared Historia. Its `CzyPolaczeniePrawidlowe` flag both feeds the connection
        /// property and gates loading shipments.
        /// </summary>
        private HistoriaDhlParcelShop _historia;
        private IBazaUstawien _bazaustawien;
        /// <summary>
        /// This field and the other history interfaces down to `_zmianaStatusu` all point at the
        /// same Historia instance, viewed through different interfaces.
        /// </summary>
        private IUsuwanieListu _usunList;
        private IHistoriaList _dodanieListu;
        private IPobieraListyHistoryczneDoPowiadomien _historiaListow;
        private IHistoriaPowiadomien _historiaPowiadomien;
        private IHistoriaSlownikPaczek _slownikPaczek;
        private KontaDhlParcelShop _ustawienia;
        /// <summary>
        /// Stays null until a print or add path loads it from the settings file, or until the print
        /// settings window saves new values.
        /// </summary>
        private UstawieniaWydrukuDhlParcelShop _ustWydruku;
        private IZmianaStatusuNaZamkniety _zmianaStatusu;

        /// <summary>
        /// Recreated whenever an account is chosen through `WybranoKontoExecute`. Changing
        /// `WybraneKonto` alone does not rebuild it.
        /// </summary>
        private DhlParcelShopApiService _usluga;
        private IWindowService _windowService;
        private IMessageBoxService _messageBoxService;
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private readonly IZapisywanieDanychListu _zapisywarkaDanychListu;

        private readonly IHistoriaSlownikKrajow _slownikKrajow;

        private readonly IPowiadomieniaService _powiadomienia;

        private const string Wszystkie = "Wszystkie";
        private const string BezManifestu = "Bez manifestu";
        private const string BezStatusu = "Bez statusu";

        /// <summary>
        /// Only sets the defaults from `Inicjalizacja`. None of the services, settings or accounts
        /// are assigned here.
        /// </summary>
        public ListyDhlParcelShopViewModel()
        {
            Inicjalizacja();
        }

        public ListyDhlParcelShopViewModel(Historia historia, FiltryAplikacji filtry,
            IWindowService windowService, IMessageBoxService messageBoxService,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
             IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarkaDanychListu, IHistoriaSlownikKrajow slownikKrajow,
            IPowiadomieniaService powiadomienia)
        {
            // Runs first so every collection and date has a value before the settings-driven
            // assignments below replace some of them.
            Inicjalizacja();

            this._windowService = windowService;
            this._messageBoxService = messageBoxService;
            this._bazaUstawienPlikowych = bazaUstawienPlikowych;
            this._usunList = historia;
            this._dodanieListu = historia;
            this._historiaListow = historia;
            // Notification history is a separate object built over the same Historia.
            this._historiaPowiadomien = new HistoriaPowiadomien(historia);
            this._slownikPaczek = historia;
            this._zmianaStatusu = historia;
            this._wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            this._zapisywarkaDanychListu = zapisywarkaDanychListu;
            this._slownikKrajow = slownikKrajow;
            this._powiadomienia = powiadomienia;
            _historia = new HistoriaDhlParcelShop(historia);
            // The connection state is copied once here and is not refreshed elsewhere in this
            // class.
            CzyJestPolaczenieZHistoria = _historia.CzyPolaczeniePrawidlowe;

            Filtry = filtry;
            this._bazaustawien = historia;

            // Accounts are read for the current profile only. The same call is repeated after the
            // accounts window saves.
            _ustawienia = _bazaustawien.PobierzUstawienieAktualnegoProfilu<KontaDhlParcelShop>(RodzajUstawienia.DhlParcelShopKonta);

            DostepneKonta = new ObservableCollection<KontoDhlParcelShop>(_ustawienia.Konta);

            // `FirstOrDefault` yields null when no account is marked default. The guard then skips
            // building `_usluga`, and it stays null until the user picks an account and the
            // `WybranoKonto` command runs.
            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            if (CanWybranoKontoExecute())
                WybranoKontoExecute();

            // Only these two options are offered. `PobierzListyExecute` compares the stored filter
            // choice against the same constants.
            FiltrPobierania = new ObservableCollection<string>(new[] { Wszystkie, BezManifestu });

            PrzypiszWszystkieFiltryDat();
            // Reapplies the date filter choice stored in `Filtry`, which runs after the 30-day
            // defaults from `Inicjalizacja` have been set.
            ZmienUstawienieDatyExecute(Filtry.DhlParcelShopWybranyFiltrDaty);
        }

        private void Inicjalizacja()
        {
            // Default range is the last 30 days: if today is day D, `DataOd` is midnight of D
            // minus 30 and `DataDo` is midnight of D.
            DataOd = DateTime.Today.AddDays(-30);
            DataDo = DateTime.Today;
            FiltrPobierania = new ObservableCollection<string>();
            DostepneKonta = new ObservableCollection<KontoDhlParcelShop>();
            DataManifestu = DateTime.Today;
        }

        private bool _czyJestPolaczenieZHistoria;
        public bool CzyJestPolaczenieZHistoria
        {
            get => _czyJestPolaczenieZHistoria;
            set
            {
                // Skipping equal values avoids redundant change notifications to the bindings.
                if (_czyJestPolaczenieZHistoria == value) return;
                _czyJestPolaczenieZHistoria = value;
                OnPropertyChanged(nameof(CzyJestPolaczenieZHistoria));
            }
        }

        private ObservableCollection<KontoDhlParcelShop> _dostepneKonta;
        public ObservableCollection<KontoDhlParcelShop> DostepneKonta
        {
            get => _dostepneKonta;
            set
            {
                if (Equals(_dostepneKonta, value)) return;
                _dostepneKonta = value;
                OnPropertyChanged(nameof(DostepneKonta));
            }
        }

        private KontoDhlParcelShop _wybraneKonto;
        public KontoDhlParcelShop WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                // Each command property returns a new `RelayCommand` on every read. Raising change
                // notifications for them makes bindings fetch fresh commands whose CanExecute sees
                // the new account.
                if (Equals(_wybraneKonto, value)) return;
                _wybraneKonto = value;
                OnPropertyChanged(nameof(WybranoKonto));
                OnPropertyChanged(nameof(PobierzListy));
                OnPropertyChanged(nameof(DodajListReczny));
                OnPropertyChanged(nameof(PrzygotujManifest));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }

        /// <summary>
        /// Starts as an empty collection so printing and deletion always have a list to work on.
        /// Loading replaces it as a whole rather than editing it in place.
        /// </summary>
        private ObservableCollection<ListDhlParcelShop> _wyswietloneListy = new ObservableCollection<ListDhlParcelShop>();
        public ObservableCollection<ListDhlParcelShop> WyswietloneListy
        {
            get => _wyswietloneListy;
            set
            {
                if (Equals(_wyswietloneListy, value)) return;
                _wyswietloneListy = value;
                // Notifying the print and delete commands lets bindings pick up commands that
                // reflect the new list.
                OnPropertyChanged(nameof(WydrukujListy));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(WyswietloneListy));
            }
        }

        private ListDhlParcelShop _wybranyList;
        public ListDhlParcelShop WybranyList
        {
            get => _wybranyList;
            set
            {
                if (Equals(_wybranyList, value)) return;
                _wybranyList = value;
                OnPropertyChanged(nameof(WydrukWybranego));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(WybranyList));
            }
        }

        private DateTime _dataManifestu;

        public DateTime DataManifestu
        {
            get => _dataManifestu;
            set
            {
                // `DateTime.Equals` compares ticks, so the same day with a different time counts
                // as a change.
                if (DateTime.Equals(_dataManifestu, value)) return;
                _dataManifestu = value;
                OnPropertyChanged(nameof(PrzygotujManifest));
                OnPropertyChanged(nameof(DataManifestu));
            }
        }
        #region Pobierz konta linki

        /// <summary>
        /// Bound to account selection. It is also called directly from the constructor when a
        /// default account exists.
        /// </summary>
        public ICommand WybranoKonto => new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);

        public bool CanWybranoKontoExecute()
        {
            return WybraneKonto != null;
        }

        public void WybranoKontoExecute()
        {
            // Clears the shown shipments so rows loaded for the previous account are not acted on
            // through the new account's service.
            WyswietloneListy = new ObservableCollection<ListDhlParcelShop>();
            if (WybraneKonto != null)
            {

                _usluga = new DhlParcelShopApiService(WybraneKonto);
            }
            else
            {
                // With no account, the service is built over an empty `KontoDhlParcelShop` instead
                // of being left null.
                _usluga = new DhlParcelShopApiService(new KontoDhlParcelShop());
            }
        }

        public ICommand OtworzUstawieniaWydruku => new RelayCommand(OtworzUstawieniaWydrukuExecute, () => true);

        public void OtworzUstawieniaWydrukuExecute()
        {
            // The permission check runs before the settings file is read or any window opens.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.DhlParcelShopUstawieniaWydruku);
            var ust = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDhlParcelShop>(UstawieniaWydrukuDhlParcelShop.NAZWA_PLIKU);
            var vm = new UstawieniaWydrukuDhlParcelShopViewModel(ust);

            _windowService.ShowWindow(vm, "DHL ParcelShop - wydruki");

            // Only a saved dialog writes the settings back and replaces the cached copy. On
            // cancel, `_ustWydruku` keeps whatever it held before.
            if (vm.CzyZapisany)
            {
                _bazaUstawienPlikowych.DoPliku(ust);
                _ustWydruku = ust;
            }
        }

        public ICommand OtowrzUstawieniaDostepu => new RelayCommand(OtowrzUstawieniaDostepuExecute, () => true);

        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.DhlParcelShopUstawieniaKonta);
            var vm = new KontaDhlParcelShopViewModel(_bazaustawien);

            _windowService.ShowWindow(vm, "DHL ParcelShop - konta");

            // After a save only the account list is rebuilt. `WybraneKonto` and `_usluga` keep
            // their current objects until an account is chosen again.
            if (vm.CzyZapisany)
            {
                _ustawienia = _bazaustawien.PobierzUstawienieAktualnegoProfilu<KontaDhlParcelShop>(RodzajUstawienia.DhlParcelShopKonta);
                DostepneKonta = new ObservableCollection<KontoDhlParcelShop>(_ustawienia.Konta);
            }
        }

        #endregion

        #region Pobieranie i wyswietlanie
        public ICommand PobierzListy => new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);

        private bool CanPobierzListyExecute()
        {
            // Needs a valid history connection and a chosen account. A null `_historia`
            // (parameterless constructor) yields false through the null-conditional.
            return (_historia?.CzyPolaczeniePrawidlowe ?? false) && WybraneKonto != null;
        }

        private void PobierzListyExecute()
        {

            // Clears the grid before the query so old rows are not shown while the new ones load.
            WyswietloneListy = new ObservableCollection<ListDhlParcelShop>();
            // The stored filter value becomes two flags. "Bez manifestu" gives (true, false),
            // "Wszystkie" gives (false, true), and any other value gives (false, false). Rows are
            // limited to `DataOd`–`DataDo` and the chosen account's Id.
            var listy = _historia.GetListy(0, Filtry.DhlParcelShopWybranyFiltrPobierania == BezManifestu,
                Filtry.DhlParcelShopWybranyFiltrPobierania == Wszystkie, DataOd, DataDo,
                WybraneKonto.Id);

            // `ToArray` materialises the query once before the result is wrapped for the view.
            WyswietloneListy = new ObservableCollection<ListDhlParcelShop>(listy.ToArray());
        }
        #endregion

        #region Wydruki
        public ICommand WydrukWybranego => new RelayCommand(WydrukWybranegoExecute, CanWydrukWybranegoExecute);

        private bool CanWydrukWybranegoExecute()
        {
            return WybranyList != null;
        }

        private void WydrukWybranegoExecute()
        {
            // Print settings are read from file only on first use and then kept for later prints.
            if (_ustWydruku == null)
            {
                _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDhlParcelShop>(UstawieniaWydrukuDhlParcelShop.NAZWA_PLIKU);
            }
            // The label is requested in BLP format. On success the PDF goes to the printer or to
            // the copy folder according to the print settings and `AdminPrefs`. Otherwise the
            // returned errors are joined one per line in a message.
            var odp = _usluga.PobierzEtykiete(WybranyList.NumerListu, FormatEtykietyDhlParcelShop.BLP);
            if (odp.Status == StatusPobraniaEtykiety.Pobrano)
            {
                Drukowanie.WydrukujEtykietePdf(odp.Plik.Zawartosc, odp.Plik.NumerPaczki, _ustWydruku.WysylajEtykieteDoDrukarki, _ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
            }
            else
            {
                _messageBoxService.Show("Nie udało się pobrać etykiet: " + Environment.NewLine + Laczenie.ZlaczStringi(odp.Bledy, Environment.NewLine),
                    "Wydruk etykiet", MessageBoxButton.OK, MessageBoxImage.Error);
            }

        }
        public ICommand WydrukujListy => new RelayCommand(WydrukujListyExecute, () => true);

        private void WydrukujListyExecute()
        {
            // Only rows ticked in the grid are printed, and each label is fetched and printed
            // separately. A failed label shows its own error message, then the loop moves on to
            // the next row.
            var listydowydruku = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (listydowydruku.Any())
            {
                foreach (var dhlParcelShop in listydowydruku)
                {
                    // Checked on every pass, but the file is read at most once because the field
                    // is non-null after the first load.
                    if (_ustWydruku == null)
                    {
                        _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDhlParcelShop>(UstawieniaWydrukuDhlParcelShop.NAZWA_PLIKU);
                    }
                    var odp = _usluga.PobierzEtykiete(dhlParcelShop.NumerListu, FormatEtykietyDhlParcelShop.BLP);
                    if (odp.Status == StatusPobraniaEtykiety.Pobrano)
                    {
                        Drukowanie.WydrukujEtykietePdf(odp.Plik.Zawartosc, odp.Plik.NumerPaczki, _ustWydruku.WysylajEtykieteDoDrukarki, _ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                    }
                    else
                    {
                        _messageBoxService.Show("Nie udało się pobrać etykiet: " + Environment.NewLine + Laczenie.ZlaczStringi(odp.Bledy, Environment.NewLine),
                            "Wydruk etykiet", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }


            }
            else
            {
                // Reached when no row is ticked, including when the grid is empty.
                _messageBoxService.Show("Nie zaznaczono żadnych pozycji do wydruku", "Drukowanie LP", MessageBoxButton.OK, MessageBoxImage.Error);

            }
        }
        #endregion
        #region Usunięcie
        public ICommand UsunWybrany => new RelayCommand(UsunWybranyExecute, CanUsunWybranyExecute);

        public bool CanUsunWybranyExecute()
        {
            return WybranyList != null;
        }

        public void UsunWybranyExecute()
        {
            // The permission check happens before the user is asked to confirm anything.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.DhlParcelShopDUsuwanieListu);
            if (MessageBoxResult.Yes == _messageBoxService.Show("Czy na pewno chcesz usunąć list " + WybranyList.NumerListu + "?",
                "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                // The shipment is removed from the DHL service first, and the database record only
                // after that succeeds. The row leaves the grid only when the database delete
                // succeeds.
                if (_usluga.UsunList(WybranyList.NumerListu))
                {
                    // The logged-in user's id is passed along with the record ID for the deletion.
                    if (_usunList.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                        WyswietloneListy.Remove(WybranyList);
                    else
                        _messageBoxService.Show("Nie udało się usunąć listu z bazy PP2",
                            "Usuwanie listu", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {

                    // When the service delete fails, the user may still remove the local record.
                    // Answering No leaves both the record and the row untouched.
                    if (_messageBoxService.Show("Nie udało się usunąć listu z serwisu DHL." + Environment.NewLine + "Czy usuniąć list z bazy PP2?",
                            "Usuwanie listu", MessageBoxButton.YesNo, MessageBoxImage.Question) ==
                        MessageBoxResult.Yes)
                    {
                        if (_usunList.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                            WyswietloneListy.Remove(WybranyList);
                        else
                            _messageBoxService.Show("Nie udało się usunąć listu z bazy PP2",
                                "Usuwanie listu", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
        }
        #endregion
        #region Nadanie ręczne
        public ICommand DodajListReczny => new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute);

        public bool CanDodajListRecznyExecute()
        {
            return WybraneKonto != null;
        }

        public void DodajListRecznyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.DhlParcelShopDDodawanieRecznego);
            // Source data for a shipment entered by hand rather than imported from another source.
            var pms = DaneZrodla.Reczne();
            // A new record has ID 0. The sender fields are copied one by one from the account's
            // `Nadawca` into a new `NadawcaDhl24`, so editing the shipment does not modify the
            // account object. Pickup is set for today between 08:00 and 16:00.
            var nowylist = new ListDhlParcelShop
            {
                ID = 0,
                IdPms = pms.Id,
                Pms = pms.Rodzaj,
                NumerPms = pms.Numer,
                NazwaBazy = pms.NazwaBazy,
                MetodaEksportu = MetodaEksportuEnum.DhlParcelShop,

                Nadawca = new NadawcaDhl24()
                {
                    Email = WybraneKonto.Nadawca.Email,
                    KodPocztowy = WybraneKonto.Nadawca.KodPocztowy,
                    Miasto = WybraneKonto.Nadawca.Miasto,
                    Nazwa = WybraneKonto.Nadawca.Nazwa,
                    Nazwisko = WybraneKonto.Nadawca.Nazwisko,
                    NumerDomu = WybraneKonto.Nadawca.NumerDomu,
                    NumerLokalu = WybraneKonto.Nadawca.NumerLokalu,
                    Telefon = WybraneKonto.Nadawca.Telefon,
                    Ulica = WybraneKonto.Nadawca.Ulica,
                },
                PoczatekZakresuOdbioru = "08:00",
                KoniecZakresuOdbioru = "16:00",
                DataOdbioru = DateTime.Today,
            };
            // Starts the shipment with one empty sub-package so the form has a package row to fill
            // in.
            nowylist.Podpaczki.Add(new PodpaczkaDhlParcelShop());
            if (_ustWydruku == null)
            {
                _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDhlParcelShop>(UstawieniaWydrukuDhlParcelShop.NAZWA_PLIKU);
            }

            // Editing and saving are handed to `DhlParcelShopService.ZapiszList` together with the
            // history, print settings, account and lookup services. The grid is not reloaded here.
            DhlParcelShopService.ZapiszList(nowylist, _dodanieListu, true, _ustWydruku,WybraneKonto, _slownikPaczek, MetodaEksportuEnum.DhlParcelShop, _windowService,
                _messageBoxService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu);
        }
        #endregion
        #region Manifest

        /// <summary>
        /// CanExecute is always true, so a missing account is reported by the message at the end of
        /// the method instead of by disabling the button.
        /// </summary>
        public ICommand PrzygotujManifest => new RelayCommand(PrzygotujManifestExecute, () => true);

        public void PrzygotujManifestExecute()
        {
            if (WybraneKonto != null)
            {
                // Requests the manifest for `DataManifestu` from the service built for the
                // selected account.
                var manifest = _usluga.PobierzManifest(DataManifestu);
                if (_ustWydruku == null)
                {
                    _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDhlParcelShop>(UstawieniaWydrukuDhlParcelShop.NAZWA_PLIKU);
                }
                if (manifest.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    // The file name embeds `DataManifestu` as yyyyMMddHHmmss. Because the default
                    // comes from `DateTime.Today`, the time part reads 000000 unless the bound
                    // date carries a time.
                    Drukowanie.WydrukujDpp(manifest.Plik.Zawartosc, $"dhl24_dpp_{DataManifestu:yyyyMMddHHmmss}", _ustWydruku.WysylajDppDoDrukarki, _ustWydruku.NazwaDrukarkiDpp, _ustWydruku.LiczbaKopiiDpp, AdminPrefs.Instance.ProgramDoWydruku);
                }
                else
                {
                    _messageBoxService.Show("Nie udało się pobrać manifestu: " + Environment.NewLine + Laczenie.ZlaczStringi(manifest.Bledy, Environment.NewLine),
                        "Wydruk manifestu", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Closing is a separate, confirmed step from printing: the manifest prints even if
                // the user declines, and a failed manifest download is reported above and closes
                // nothing.
                if (MessageBoxResult.Yes == _messageBoxService.Show("Czy zamknąć przesyłki z datą odbioru = " + DataManifestu.ToShortDateString() + "?",
                    "Zamykanie", MessageBoxButton.YesNo, MessageBoxImage.Question))
                {
                    // Selects the account's shipments whose pickup date equals the manifest date.
                    var listy = _historia.GetListy(DataManifestu, WybraneKonto.Id);
                    foreach (var wynik in listy)
                    {
                        // Each shipment gets status `PP_PMA` with the manifest date and a
                        // zero-padded year-month-day string. For example, day 5 of month 3 gives a
                        // string ending in "-03-05".
                        _zmianaStatusu.SetStatusZamkniecia(wynik.ID, StatusAplikacji.PP_PMA.ToString(), DataManifestu,
                            $"{DataManifestu:yyyy}-{DataManifestu:MM}-{DataManifestu:dd}");
                    }

                    // The ids are collected after every status update, and one notification is
                    // recorded for the whole batch. An empty query still passes an empty list.
                    List<int> idListow = listy.Select(x => x.ID).ToList();
                    _powiadomienia.DodajNowePrzygotowanieManifestu(idListow, AdminPrefs.Instance.GetIdZalogowanego());
                }
            }
            else
            {
                // Shown instead of any download or status change when no account is selected.
                _messageBoxService.Show("Wybierz konto, dla którego ma być przygotowany manifest.", "Wydruk manifestu", MessageBoxButton.OK,
                    MessageBoxImage.Error);
            }
        }
        #endregion
    }
}
