/*
 * Backs a carrier shipment list screen with an account picker, a grid of stored shipment records,
 * label printing, deletion, manual shipments and returns, and a daily manifest. Choosing an
 * account through the WybranoKonto command builds the web API service `_usluga`, which the print,
 * delete and manifest commands then call. Records come from the history store, and new shipments
 * go through Dhl24EksportService.ZapiszList. Print settings in `_ustWydruku` are read from a
 * settings file on first use and again after the print settings dialog closes. The constructor
 * that takes a history object puts that same object behind most of the store interfaces.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DorvaTor.External.Dhl;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.POWIADOMIENIA;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.DHL.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.DHL24.VIEW;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.USTAWIENIA;

namespace DorvaTor.View.PRZEWOZNIK.DHL24.VIEWMODEL
{
    /// <summary>
    /// Filtry, DataOd, DataDo, FiltrPobierania, PrzypiszWszystkieFiltryDat and
    /// ZmienUstawienieDatyExecute are used here but not declared in this class, so they come from
    /// ModulKurieraViewModelBase.
    /// </summary>
    public class ListyDhlViewModel : ModulKurieraViewModelBase
    {
        #region Pola prywatne

        /// <summary>
        /// Wraps the history object passed to the constructor. It stays null after the
        /// parameterless constructor, and CanPobierzListyExecute then reports false.
        /// </summary>
        private HistoriaDhl _historia;
        private IBazaUstawien _bazaustawien;
        private IUsuwanieListu _usunList;
        private IHistoriaList _dodanieListu;
        private IPobieraListyHistoryczneDoPowiadomien _historiaListow;
        private IHistoriaPowiadomien _historiaPowiadomien;
        private IHistoriaSlownikPaczek _slownikPaczek;
        private UstawieniaDhl24 _ustawienia;
        /// <summary>
        /// Loaded from a file, on demand, by every command that prints or saves a list, and
        /// reloaded after the print settings dialog closes.
        /// </summary>
        private UstawieniaWydrukuDhl24 _ustWydruku;
        private IZmianaStatusuNaZamkniety _zmianaStatusu;
        /// <summary>
        /// Rebuilt for the selected account each time WybranoKontoExecute runs. Setting
        /// WybraneKonto alone does not replace it.
        /// </summary>
        private Dhl24WebApiService _usluga;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private UstawieniaZwrotuDhl _ustawieniaZwrotow;
        private IZapisywanieDanychListu _zapisywarkaDanychListu;
        private IHistoriaSlownikKrajow _slownikKrajow;
        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private IPowiadomieniaService _powiadomienia;
        private IWyborOpakowan _wyborOpakowan;
        /// <summary>
        /// Built in the field initializer, so both constructors have file-based settings from the
        /// application's settings folder.
        /// </summary>
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych = new UstawieniaZPliku(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia));

        private bool _czyJestPolaczenieZHistoria;
        private ObservableCollection<KontoDhl24> _dostepneKonta;
        private KontoDhl24 _wybraneKonto;
        /// <summary>
        /// Starts as an empty collection, so WydrukujListyExecute can filter it before any
        /// download.
        /// </summary>
        private ObservableCollection<WyswietlanyListDhl> _wyswietloneListy = new ObservableCollection<WyswietlanyListDhl>();
        private WyswietlanyListDhl _wybranyList;
        private DateTime _dataManifestu;
        private ObservableCollection<string> _typyManifestu;
        private TypRaportuDhl24 _wybranyTypManifestu;

        /// <summary>
        /// The first two values are the options placed in FiltrPobierania and compared with
        /// Filtry.Dhl24WybranyFiltrPobierania when lists are downloaded.
        /// </summary>
        private const string Wszystkie = "Wszystkie";
        private const string BezManifestu = "Bez manifestu";
        private const string BezStatusu = "Bez statusu";
        #endregion

        #region Pola publiczne
        public bool CzyJestPolaczenieZHistoria
        {
            get => _czyJestPolaczenieZHistoria;
            set
            {
                if (_czyJestPolaczenieZHistoria == value) return;
                _czyJestPolaczenieZHistoria = value;
                OnPropertyChanged(Pola.CzyJestPolaczenieZHistoria);
            }
        }

        public ObservableCollection<KontoDhl24> DostepneKonta
        {
            get => _dostepneKonta;
            set
            {
                if (Equals(_dostepneKonta, value)) return;
                _dostepneKonta = value;
                OnPropertyChanged(Pola.DostepneKonta);
            }
        }

        public KontoDhl24 WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                // Only stores the account and raises notifications. The service for the new
                // account is created by the WybranoKonto command, not here.
                if (Equals(_wybraneKonto, value)) return;
                _wybraneKonto = value;

                // Every command property builds a new RelayCommand on each read. Raising change
                // for these names makes bindings fetch a fresh command and re-check its CanExecute
                // against the new account.
                OnPropertyChanged(Pola.WybranoKonto);
                OnPropertyChanged(Pola.PobierzListy);
                OnPropertyChanged(Pola.WystawZwrotDoWybranego);
                OnPropertyChanged(Pola.DodajListReczny);
                OnPropertyChanged(Pola.DodajRecznyZwrot);
                OnPropertyChanged(Pola.PrzygotujManifest);
                OnPropertyChanged(Pola.WybraneKonto);
            }
        }
        public ObservableCollection<WyswietlanyListDhl> WyswietloneListy
        {
            get => _wyswietloneListy;
            set
            {
                if (Equals(_wyswietloneListy, value)) return;
                _wyswietloneListy = value;
                // A new collection changes what the print and delete commands act on, so their
                // bindings are refreshed before the collection itself.
                OnPropertyChanged(Pola.WydrukujListy);
                OnPropertyChanged(Pola.UsunWybrany);
                OnPropertyChanged(Pola.WyswietloneListy);

            }
        }

        public WyswietlanyListDhl WybranyList
        {
            get => _wybranyList;
            set
            {
                if (Equals(_wybranyList, value)) return;
                _wybranyList = value;
                // The single-label print, delete and return commands all depend on the selected
                // row, so each is re-notified.
                OnPropertyChanged(Pola.WydrukWybranego);
                OnPropertyChanged(Pola.UsunWybrany);
                OnPropertyChanged(Pola.WystawZwrotDoWybranego);
                OnPropertyChanged(Pola.WybranyList);
            }
        }

        public DateTime DataManifestu
        {
            get => _dataManifestu;
            set
            {
                // DateTime equality includes the time part, so a date that differs only in time
                // still counts as a change.
                if (Equals(_dataManifestu, value)) return;
                _dataManifestu = value;
                OnPropertyChanged(Pola.PrzygotujManifest);
                OnPropertyChanged(Pola.DataManifestu);
            }
        }

        public ObservableCollection<string> TypyManifestu
        {
            get => _typyManifestu;
            set
            {
                if (Equals(_typyManifestu, value)) return;
                _typyManifestu = value;
                OnPropertyChanged(Pola.TypyManifestu);
            }
        }

        public TypRaportuDhl24 WybranyTypManifestu {
            get => _wybranyTypManifestu;
            set
            {
                if (_wybranyTypManifestu == value) return;
                _wybranyTypManifestu = value;
                OnPropertyChanged(Pola.PrzygotujManifest);
                OnPropertyChanged(Pola.WybranyTypManifestu);
            }
        }


        #region Komendy

        public ICommand WybranoKonto => new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);

        public bool CanWybranoKontoExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// Clears the grid before the null check, so the grid is emptied even without an account.
        /// The service is then rebuilt with the account's credentials.
        /// </summary>
        public void WybranoKontoExecute()
        {
            WyswietloneListy = new ObservableCollection<WyswietlanyListDhl>();

            if (WybraneKonto == null) return;
            _usluga = new Dhl24WebApiService(WybraneKonto);
        }

        public ICommand OtworzUstawieniaWydruku => new RelayCommand(OtworzUstawieniaWydrukuExecute, CanOtworzUstawieniaWydrukuExecute);

        public bool CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }

        /// <summary>
        /// The permission check runs before the dialog opens. ShowDialog is modal, so the settings
        /// file is re-read only after the user closes the window.
        /// </summary>
        public void OtworzUstawieniaWydrukuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.Dhl24UstawieniaWydruku);
            var window = new UstawieniaWydrukuDhlView();
            window.ShowDialog();
            _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDhl24>(UstawieniaWydrukuDhl24.NAZWA_PLIKU);
        }

        public ICommand OtowrzUstawieniaDostepu => new RelayCommand(OtowrzUstawieniaDostepuExecute, CanOtowrzUstawieniaDostepuExecute);

        public bool CanOtowrzUstawieniaDostepuExecute()
        {
            return true;
        }

        /// <summary>
        /// After the accounts dialog closes, the account list is rebuilt from the current profile.
        /// WybraneKonto and `_usluga` keep their earlier values until another account is chosen.
        /// </summary>
        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.Dhl24UstawieniaKonta);
            var window = new KontaDhlView(_bazaustawien);
            window.ShowDialog();
            _ustawienia = _bazaustawien.PobierzUstawienieAktualnegoProfilu<UstawieniaDhl24>(RodzajUstawienia.Dhl24Konta);
            DostepneKonta = new ObservableCollection<KontoDhl24>(_ustawienia.Konta);
        }

        public ICommand OtworzUstawieniaZwrotow => new RelayCommand(OtworzUstawieniaZwrotowExecute, () => true);

        /// <summary>
        /// Return settings are re-read only when the window model reports CzyZapisany after
        /// ShowWindow returns. Otherwise the settings loaded earlier stay in use.
        /// </summary>
        public void OtworzUstawieniaZwrotowExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.Dhl24UstawieniaZwrotu);
            var model = new UstawieniaZwrotuDhlViewModel(_bazaustawien);
            _windowService.ShowWindow(model, "DHL - ust. zwrotów");
            if (model.CzyZapisany)
            {
                _ustawieniaZwrotow = _bazaustawien.PobierzUstawienieAktualnegoProfilu<UstawieniaZwrotuDhl>(RodzajUstawienia.DhlZwroty);
            }
        }

        public ICommand PobierzListy => new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);

        private bool CanPobierzListyExecute()
        {
            // `?.` combined with `== true` turns a missing `_historia` into false instead of
            // throwing.
            return _historia?.CzyPolaczeniePrawidlowe == true && WybraneKonto != null;
        }

        private void PobierzListyExecute()
        {
            // Emptying the grid first means that if GetListy throws, the old results are not left
            // on screen.
            WyswietloneListy = new ObservableCollection<WyswietlanyListDhl>();
            // The download filter maps onto two flags. "Bez manifestu" sets only the first,
            // "Wszystkie" only the second, and any other value sets neither. The id argument
            // 0 means no single-list filter.
            var szukane = _historia
                .GetListy(0, Filtry.Dhl24WybranyFiltrPobierania == BezManifestu,
                    Filtry.Dhl24WybranyFiltrPobierania == Wszystkie, DataOd, DataDo, WybraneKonto.Id);
            // The query's result is copied into a new collection, so the setter raises change
            // notifications for the grid and its commands.
            WyswietloneListy = new ObservableCollection<WyswietlanyListDhl>(szukane.ToArray());
        }

        public ICommand WydrukWybranego => new RelayCommand(WydrukWybranegoExecute, CanWydrukWybranegoExecute);

        private bool CanWydrukWybranegoExecute()
        {
            return WybranyList != null;
        }

        /// <summary>
        /// Prints only the highlighted row. Each file returned for its shipment number is printed
        /// or saved using the per-user print settings and the admin preferences for copies.
        /// </summary>
        private void WydrukWybranegoExecute()
        {
            if (_ustWydruku == null) _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDhl24>(UstawieniaWydrukuDhl24.NAZWA_PLIKU);
            var wynik = _usluga.PobierzWydruk(new List<string>() { WybranyList.NumerListu }, _ustWydruku.FormatEtykiety);
            if (wynik.Status == StatusPobraniaEtykiety.Pobrano)
            {
                foreach (var etykieta in wynik.Pliki)
                {
                    Drukowanie.WydrukujEtykietePdf(etykieta.Zawartosc, etykieta.NumerPaczki,
                        _ustWydruku.WysylajEtykieteDoDrukarki, _ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                }
            }
            else
            {
                // The carrier's error messages are joined with line breaks into one dialog.
                DXMessageBox.Show("Nie udało się pobrać etykiet: " + Environment.NewLine + wynik.Bledy.ZlaczStringi(Environment.NewLine), "Wydruk etykiet", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        public ICommand WydrukujListy => new RelayCommand(WydrukujListyExecute, CanWydrukujListyExecute);

        private bool CanWydrukujListyExecute()
        {
            return true;
        }

        /// <summary>
        /// Acts on rows whose Zaznaczony flag is set, not on the highlighted row.
        /// </summary>
        private void WydrukujListyExecute()
        {
            var zaznaczone = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (zaznaczone.Any())
            {
                foreach (var item in zaznaczone)
                {
                    if (_ustWydruku == null) _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDhl24>(UstawieniaWydrukuDhl24.NAZWA_PLIKU);
                    // Each checked shipment is fetched in a separate request, so one failure does
                    // not stop the others. For example, with three checked rows and the second
                    // failing, two sets of labels print and one error dialog appears.
                    var wynik = _usluga.PobierzWydruk(new List<string>() { item.NumerListu }, _ustWydruku.FormatEtykiety);
                    if (wynik.Status == StatusPobraniaEtykiety.Pobrano)
                    {
                        foreach (var etykieta in wynik.Pliki)
                        {
                            Drukowanie.WydrukujEtykietePdf(etykieta.Zawartosc, etykieta.NumerPaczki,
                                _ustWydruku.WysylajEtykieteDoDrukarki, _ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                        }
                    }
                    else
                    {
                        DXMessageBox.Show("Nie udało się pobrać etykiet: " + Environment.NewLine + wynik.Bledy.ZlaczStringi(Environment.NewLine), "Wydruk etykiet", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            else
            {
                // Shown when no row is checked. CanWydrukujListyExecute always returns true, so
                // this is the only guard.
                DXMessageBox.Show("Nie zaznaczono żadnych pozycji do wydruku", "Drukowanie LP", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }


        public ICommand UsunWybrany => new RelayCommand(UsunWybranyExecute, CanUsunWybranyExecute);

        public bool CanUsunWybranyExecute()
        {
            return WybranyList != null;
        }

        /// <summary>
        /// Deletion has two stages: the carrier first, then the local history. If the carrier
        /// refuses, the user is asked whether to remove the local record anyway.
        /// </summary>
        public void UsunWybranyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.Dhl24UsuwanieListu);
            if (MessageBoxResult.Yes == _messageService.Show(
                "Czy na pewno chcesz usunąć list " + WybranyList.NumerListu + "?", "Usuwanie", MessageBoxButton.YesNo,
                MessageBoxImage.Question))
            {
                var czySkasowane = false;
                if (_usluga.UsunList(WybranyList.NumerListu))
                    czySkasowane = true;
                else
                    if (_messageService.Show("Nie udało się usunąć listu z DHL24. Czy chesz usunąć list z historii PP2?", "Usuwanie listu", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes) czySkasowane = true;

                // The grid row is removed only if the local history confirms the deletion. The
                // record id and the logged-in user's id are passed to the store.
                if (czySkasowane) if (_usunList.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego())) WyswietloneListy.Remove(WybranyList);
            }
        }

        public ICommand WystawZwrotDoWybranego => new RelayCommand(WystawZwrotDoWybranegoExecute, CanWystawZwrotDoWybranegoExecute);

        public bool CanWystawZwrotDoWybranegoExecute()
        {
            // Only rows exported with the plain Dhl24 method qualify. Returns and a null selection
            // both give false.
            return WybranyList?.MetodaEksportu == MetodaEksportuEnum.Dhl24;
        }

        /// <summary>
        /// Converts the selected shipment, together with the account and the stored return
        /// settings, into a return list. It is then saved with the Dhl24Zwrot method, under the
        /// same permission used for manual shipments.
        /// </summary>
        public void WystawZwrotDoWybranegoExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.Dhl24DodawanieRecznego);
            var list = WyswietlanyListDhlDoListZwrotnyDhl.Konwertuj(WybranyList, WybraneKonto,
                _ustawieniaZwrotow);
            if (_ustWydruku == null) _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDhl24>(UstawieniaWydrukuDhl24.NAZWA_PLIKU);
            Dhl24EksportService.ZapiszList(list, _dodanieListu, true, _ustWydruku,
                WybraneKonto, _slownikPaczek, MetodaEksportuEnum.Dhl24Zwrot, _windowService, _messageService, _wyszukiwarkaKontrahentow);
        }

        public ICommand DodajListReczny => new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute);

        public bool CanDodajListRecznyExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// The record for the new shipment takes its identifiers from DaneZrodla.Reczne(), and the
        /// shipment's sender comes from the account.
        /// </summary>
        public void DodajListRecznyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.Dhl24DodawanieRecznego);
            var dane = DaneZrodla.Reczne();

            var list = new ListDhl24()
            {
                ID = 0,
                IdPms = dane.Id,
                Pms = dane.Rodzaj,
                NumerPms = dane.Numer,
                NazwaBazy = dane.NazwaBazy,
                MetodaEksportu = MetodaEksportuEnum.Dhl24,
            };
            // The account's sender details are copied field by field into a new object, so edits
            // in the form do not change the account. No country code is set here.
            list.Nadawca = new KontrahentDhl24()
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
            };
            // One empty parcel is added as a starting row for the form.
            list.Podpaczki.Add(new PodpaczkaDhl24());
            if (_ustWydruku == null) _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDhl24>(UstawieniaWydrukuDhl24.NAZWA_PLIKU);

            // Unlike the two return paths, this call also passes the list data writer, the
            // packaging chooser and the settings store.
            Dhl24EksportService.ZapiszList(list, _dodanieListu, true, _ustWydruku,
                WybraneKonto, _slownikPaczek, MetodaEksportuEnum.Dhl24, _windowService, _messageService,
                _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu, _wyborOpakowan, _bazaustawien);
        }

        public ICommand DodajRecznyZwrot => new RelayCommand(DodajRecznyZwrotExecute, () => WybraneKonto != null);

        public void DodajRecznyZwrotExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.Dhl24DodawanieRecznego);
            var dane = DaneZrodla.Reczne();

            // Return defaults: the link expires seven days from today and the service type is the
            // domestic return. The sender starts empty for the customer to fill in.
            var list = new ListZwrotnyDhl()
            {
                ID = 0,
                IdPms = dane.Id,
                Pms = dane.Rodzaj,
                NumerPms = dane.Numer,
                NazwaBazy = dane.NazwaBazy,
                MetodaEksportu = MetodaEksportuEnum.Dhl24Zwrot,
                DataWygasniecia = DateTime.Today.AddDays(7),
                TypUslugi = TypUslugiZwrotuDhl.Krajowa,
                Nadawca = new KontrahentDhl24()
            };
            // Roles are swapped for a return: the account's sender details become the recipient,
            // with the country code fixed to "PL".
            list.Odbiorca = new KontrahentDhl24()
            {
                Email = WybraneKonto.Nadawca.Email,
                KodKraju = "PL",
                KodPocztowy = WybraneKonto.Nadawca.KodPocztowy,
                Miasto = WybraneKonto.Nadawca.Miasto,
                Nazwa = WybraneKonto.Nadawca.Nazwa,
                Nazwisko = WybraneKonto.Nadawca.Nazwisko,
                NumerDomu = WybraneKonto.Nadawca.NumerDomu,
                NumerLokalu = WybraneKonto.Nadawca.NumerLokalu,
                Telefon = WybraneKonto.Nadawca.Telefon,
                Ulica = WybraneKonto.Nadawca.Ulica,
            };
            // The return starts with one parcel of type Paleta and a count of 1.
            list.Podpaczki.Add(new PodpaczkaDhl24());
            list.Podpaczki[0].Typ = TypPaczkiDhl24.Paleta;
            list.Podpaczki[0].Liczba = 1;
            if (_ustWydruku == null) _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDhl24>(UstawieniaWydrukuDhl24.NAZWA_PLIKU);
            Dhl24EksportService.ZapiszList(list, _dodanieListu, true, _ustWydruku,
                WybraneKonto, _slownikPaczek, MetodaEksportuEnum.Dhl24Zwrot, _windowService, _messageService,
                _wyszukiwarkaKontrahentow);
        }

        public ICommand PrzygotujManifest => new RelayCommand(PrzygotujManifestExecute, CanPrzygotujManifestExecute);

        public bool CanPrzygotujManifestExecute()
        {
            return true;
        }

        /// <summary>
        /// Downloads the report for DataManifestu and the chosen type, prints it, and, once the
        /// user confirms, closes that day's shipments for the selected account.
        /// </summary>
        public void PrzygotujManifestExecute()
        {
            if (WybraneKonto != null)
            {
                var wynik = _usluga.PobierzManifest(DataManifestu, WybranyTypManifestu);
                if (_ustWydruku == null)
                    _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDhl24>(UstawieniaWydrukuDhl24.NAZWA_PLIKU);

                // A failed download shows the carrier's errors and ends here, before the closing
                // question. In the file name the date is formatted down to seconds, so a
                // midnight date ends in six zeros.
                if (wynik.Status == StatusPobraniaEtykiety.Pobrano)
                    Drukowanie.WydrukujDpp(wynik.Plik.Zawartosc, $"dhl24_dpp_{DataManifestu:yyyyMMddHHmmss}", _ustWydruku.WysylajDppDoDrukarki, _ustWydruku.NazwaDrukarkiDpp, _ustWydruku.LiczbaKopiiDpp, AdminPrefs.Instance.ProgramDoWydruku);
                else
                {
                    DXMessageBox.Show("Nie udało się pobrać manifestu: " + Environment.NewLine + wynik.Bledy.ZlaczStringi(Environment.NewLine), "Wydruk manifestu", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Answering anything other than Yes leaves every shipment's status unchanged.
                if (MessageBoxResult.Yes != DXMessageBox.Show($"Czy zamknąć przesyłki z datą odbioru = {DataManifestu.ToShortDateString()}?", "Zamykanie", MessageBoxButton.YesNo, MessageBoxImage.Question)) return;

                // Each matching record is marked Zakonczony with the manifest date. The date is
                // also passed as text made of a four-digit year, two-digit month and two-digit day
                // joined by hyphens.
                var listDoZamkniecia = _historia.GetListy(DataManifestu, WybraneKonto.Id);
                foreach (var item in listDoZamkniecia)
                {
                    _zmianaStatusu.SetStatusZamkniecia(item.ID, StatusAplikacji.Zakonczony.ToString(), DataManifestu, $"{DataManifestu:yyyy}-{DataManifestu:MM}-{DataManifestu:dd}");
                }
                // After the statuses change, a single notification entry is added for all closed
                // ids, tagged with the logged-in user. An empty result still produces one call,
                // with an empty id list.
                var id = listDoZamkniecia.Select(x => x.ID).ToList();
                _powiadomienia.DodajNowePrzygotowanieManifestu(id, AdminPrefs.Instance.GetIdZalogowanego());
            }
            else
            {
                // Reached when no account is selected. CanPrzygotujManifestExecute always returns
                // true, so the account is checked here instead.
                DXMessageBox.Show("Wybierz konto, dla którego ma być przygotowany manifest.", "Wydruk manifestu", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        #endregion
        #endregion

        #region Konstruktory

        /// <summary>
        /// Sets only the defaults from Inicjalizacja. The history and services stay null, so
        /// downloading lists is disabled.
        /// </summary>
        public ListyDhlViewModel()
        {
            Inicjalizacja();
        }

        public ListyDhlViewModel(Historia historia, FiltryAplikacji filtry,
            IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IPowiadomieniaService powiadomienia, IWyborOpakowan wyborOpakowan)
        {
            // Inicjalizacja runs first so every collection exists. Several of them are replaced
            // further down with real contents.
            Inicjalizacja();
            // The same history object is stored under several interfaces, so deletion, adding, the
            // parcel dictionary, status changes and settings all use one store.
            _usunList = historia;
            _dodanieListu = historia;
            _historiaListow = historia;
            _historiaPowiadomien = new HistoriaPowiadomien(historia);
            _slownikPaczek = historia;
            _zmianaStatusu = historia;
            _windowService = windowService;
            _messageService = messageService;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikAktualizowany(historia);
            _powiadomienia = powiadomienia;
            _wyborOpakowan = wyborOpakowan;

            _historia = new HistoriaDhl(historia);
            // The connection state is read once, here. Later changes in the store are not
            // reflected in CzyJestPolaczenieZHistoria.
            CzyJestPolaczenieZHistoria = _historia.CzyPolaczeniePrawidlowe;
            Filtry = filtry;
            _zapisywarkaDanychListu =
                ZapisywanieDanychListuFactory.GetDlaPP(historia, (IHistoriaDodajDaneListu)historia);
            _bazaustawien = historia;
            _ustawieniaZwrotow =
                _bazaustawien.PobierzUstawienieAktualnegoProfilu<UstawieniaZwrotuDhl>(RodzajUstawienia
                    .DhlZwroty);
            _ustawienia = _bazaustawien.PobierzUstawienieAktualnegoProfilu<UstawieniaDhl24>(RodzajUstawienia.Dhl24Konta);
            DostepneKonta = new ObservableCollection<KontoDhl24>(_ustawienia.Konta);
            // The first account marked CzyDomyslne becomes the default. With no such account the
            // selection stays null, the guard below fails, and no service is built until the user
            // picks an account.
            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            if (CanWybranoKontoExecute())
                WybranoKontoExecute();

            // The manifest type list holds the enum names as strings, in the order EX, DR, ALL.
            TypyManifestu = new ObservableCollection<string>()
            {
                TypRaportuDhl24.EX.ToString(),
                TypRaportuDhl24.DR.ToString(),
                TypRaportuDhl24.ALL.ToString()
            };
            // Only two download filters are offered, "Wszystkie" and "Bez manifestu".
            FiltrPobierania = new ObservableCollection<string>() { Wszystkie, BezManifestu };
            PrzypiszWszystkieFiltryDat();
            // Applies the date filter saved in Filtry. This runs after Inicjalizacja's 30-day
            // default, so it can override the range.
            ZmienUstawienieDatyExecute(Filtry.Dhl24WybranyFiltrDaty);
        }

        #endregion

        #region Metody prywatne

        /// <summary>
        /// Sets a 30-day window ending today, with DataOd at today minus 30 days. It also creates
        /// empty collections so bindings never see null, and sets the manifest date to today.
        /// </summary>
        private void Inicjalizacja()
        {
            DataOd = DateTime.Today.AddDays(-30);
            DataDo = DateTime.Today;
            FiltrPobierania = new ObservableCollection<string>();
            DostepneKonta = new ObservableCollection<KontoDhl24>();
            TypyManifestu = new ObservableCollection<string>();
            DataManifestu = DateTime.Today;
        }


        #endregion
    }
}
