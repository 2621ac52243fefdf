/*
 * A WPF view model lists consignments stored for the Swiat Przesylek courier and acts on them. An
 * account chosen from the current profile's settings builds the API service that cancels
 * consignments and downloads labels. Lists themselves come from the history store, filtered by
 * date range, manifest option and account id. Printing goes label by label through the shared
 * print settings, which are read on first use. Deleting cancels the consignment remotely before it
 * is removed from the local database. Command properties build a new RelayCommand on every read,
 * so setters raise change notifications for them when their can-execute inputs change.
 */
using DevExpress.Xpf.Core;
using DorvaTor.External.SwiatPrzesylek;
using DorvaTor.External.SwiatPrzesylek.API;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK.ENUMS;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEW;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEWMODEL
{
    public class ListySwiatPrzesylekViewModel : ModulKurieraViewModelBase
    {
        #region Pola

        private HistoriaSwiatPrzesylek _historia;
        private IBazaUstawien _bazaustawien;
        private IUsuwanieListu _usunList;
        private IHistoriaList _dodanieListu;
        private IPobieraListyHistoryczneDoPowiadomien _historiaListow;
        private IHistoriaPowiadomien _historiaPowiadomien;
        private IHistoriaSlownikPaczek _slownikPaczek;
        private IMessageBoxService _messageService;
        private IWindowService _windowService;
        /// <summary>
        /// Account list read from the current profile's settings; it is reloaded after the account
        /// settings dialog closes.
        /// </summary>
        private KontaSwiatPrzesylek _ustawienia;
        /// <summary>
        /// Label print settings, read on first print or manual add, and read again after the print
        /// settings dialog closes.
        /// </summary>
        private UstawieniaWydrukuSwiatPrzesylek _ustWydruku;
        private IZmianaStatusuNaZamkniety _zmianaStatusu;
        /// <summary>
        /// API client for the selected account; WybranoKontoExecute replaces it whenever the
        /// account changes.
        /// </summary>
        private SwiatPrzesylekApiService _usluga;
        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private IZapisywanieDanychListu _zapisywarkaDanychListu;
        private bool _czyJestPolaczenieZHistoria;
        private ObservableCollection<KontoSwiatPrzesylek> _dostepneKonta;
        private KontoSwiatPrzesylek _wybraneKonto;
        private ObservableCollection<ListSwiatPrzesylek> _wyswietloneListy;
        private ListSwiatPrzesylek _wybranyList;

        #endregion Pola

        #region Konstruktory

        /// <summary>
        /// Only sets the defaults, so every dependency field stays null; CanPobierzListyExecute
        /// then returns false through its null-conditional check.
        /// </summary>
        public ListySwiatPrzesylekViewModel() : base()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// Fields are assigned in this order because WybranoKontoExecute and the date filter calls
        /// below read the account settings and Filtry set earlier in the body.
        /// </summary>
        public ListySwiatPrzesylekViewModel(DorvaTor.Model.HISTORIA.Historia historia,
            FiltryAplikacji filtry,
            IUsuwanieListu usuwanieListu,
            IHistoriaList dodawanieListu,
            IPobieraListyHistoryczneDoPowiadomien historiaListow,
            IHistoriaPowiadomien historiaPowiadomien,
            IHistoriaSlownikPaczek slownikPaczek,
            IZmianaStatusuNaZamkniety zmianaStatusu,
            HistoriaSwiatPrzesylek hisotiraSwiatPrzesylek,
            IBazaUstawien bazaUstawien,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarkaDanychListu
            ) : base()
        {
            // Runs first so the collections and the default 30-day range exist before the values
            // below overwrite them.
            Inicjalizacja();
            _usunList = usuwanieListu;
            _dodanieListu = dodawanieListu;
            _historiaListow = historiaListow;
            _historiaPowiadomien = historiaPowiadomien;
            _slownikPaczek = slownikPaczek;
            _zmianaStatusu = zmianaStatusu;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _zapisywarkaDanychListu = zapisywarkaDanychListu;

            _historia = hisotiraSwiatPrzesylek;
            CzyJestPolaczenieZHistoria = _historia.CzyPolaczeniePrawidlowe;
            Filtry = filtry;

            _bazaustawien = bazaUstawien;

            _ustawienia = _bazaustawien.PobierzUstawienieAktualnegoProfilu<KontaSwiatPrzesylek>(RodzajUstawienia.SwiatPrzesylekKonta);
            DostepneKonta = new ObservableCollection<KontoSwiatPrzesylek>(_ustawienia.Konta);
            // The account flagged as default is preselected; with no such account WybraneKonto
            // stays null and the commands that need an account are disabled.
            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            if (CanWybranoKontoExecute())
            {
                WybranoKontoExecute();
            }

            // Replaces the empty filter list from Inicjalizacja with the two options that
            // PobierzListyExecute compares against.
            FiltrPobierania = new ObservableCollection<string>
            {
                Wszystkie,
                BezManifestu
            };
            PrzypiszWszystkieFiltryDat();
            // Applies the date filter stored in Filtry, so the view opens with the range last
            // used.
            ZmienUstawienieDatyExecute(Filtry.SwiatPrzesylekWybranyFiltrDaty);
        }

        private void Inicjalizacja()
        {
            // Default range covers the 30 days before today up to today, both as midnight dates.
            DataOd = DateTime.Today.AddDays(-30);
            DataDo = DateTime.Today;
            FiltrPobierania = new ObservableCollection<string>();
            DostepneKonta = new ObservableCollection<KontoSwiatPrzesylek>();
            WyswietloneListy = new ObservableCollection<ListSwiatPrzesylek>();
        }

        #endregion Konstruktory

        #region Właściwości

        public bool CzyJestPolaczenieZHistoria
        {
            get { return _czyJestPolaczenieZHistoria; }
            set
            {
                if (_czyJestPolaczenieZHistoria == value) return;

                _czyJestPolaczenieZHistoria = value;
                OnPropertyChanged(nameof(CzyJestPolaczenieZHistoria));
            }
        }

        public ObservableCollection<KontoSwiatPrzesylek> DostepneKonta
        {
            get { return _dostepneKonta; }
            set
            {
                if (Equals(_dostepneKonta, value)) return;

                _dostepneKonta = value;
                // Binding to a command property re-reads its getter, which builds a new
                // RelayCommand whose can-execute sees the new state.
                OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
                OnPropertyChanged(nameof(DostepneKonta));
            }
        }

        public KontoSwiatPrzesylek WybraneKonto
        {
            get { return _wybraneKonto; }
            set
            {
                if (Equals(_wybraneKonto, value)) return;

                _wybraneKonto = value;
                // Every command whose can-execute depends on the selected account is notified, so
                // its bound control refreshes its enabled state.
                OnPropertyChanged(nameof(WybranoKonto));
                OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
                OnPropertyChanged(nameof(PobierzListy));
                OnPropertyChanged(nameof(DodajListReczny));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }

        public ObservableCollection<ListSwiatPrzesylek> WyswietloneListy
        {
            get { return _wyswietloneListy; }
            set
            {
                if (Equals(_wyswietloneListy, value)) return;

                _wyswietloneListy = value;
                // WydrukujListy is notified because it reads this collection, though its
                // can-execute always returns true.
                OnPropertyChanged(nameof(WydrukujListy));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(WyswietloneListy));
            }
        }

        public ListSwiatPrzesylek WybranyList
        {
            get { return _wybranyList; }
            set
            {
                if (Equals(_wybranyList, value)) return;

                _wybranyList = value;
                OnPropertyChanged(nameof(WydrukWybranego));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(WybranyList));
            }
        }

        #endregion Właściwości

        #region Komendy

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

        public void WybranoKontoExecute()
        {
            // Clears the grid first, because lists loaded for the previous account must not stay
            // visible under the new one.
            WyswietloneListy = new ObservableCollection<ListSwiatPrzesylek>();
            if (WybraneKonto != null)
            {
                Komunikacja komunikacja = new Komunikacja(
                                                    WybraneKonto.Login,
                                                    WybraneKonto.KluczApi);
                _usluga = new SwiatPrzesylekApiService(WybraneKonto, komunikacja);
            }
            else
            {
                // With no account the service is still built, from an empty account and empty
                // credentials, so _usluga refers to a new object after every call.
                _usluga = new SwiatPrzesylekApiService(new KontoSwiatPrzesylek(), new Komunikacja(string.Empty, string.Empty));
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

        public void OtworzUstawieniaWydrukuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SwiatPrzesylekUstawieniaWydruku);
            UstawieniaWydrukuSwiatPrzesylekView view = new UstawieniaWydrukuSwiatPrzesylekView();
            view.ShowDialog();
            // Reloaded after the dialog closes so later prints use whatever was saved there.
            _ustWydruku = UstawieniaWydrukuSwiatPrzesylek.Odczytaj();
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

        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SwiatPrzesylekUstawieniaKonta);
            KontaSwiatPrzesylekView modul = new KontaSwiatPrzesylekView(_bazaustawien);
            modul.ShowDialog();

            // Account settings are reread after the dialog, since accounts may have been added,
            // edited or removed there.
            _ustawienia = _bazaustawien.PobierzUstawienieAktualnegoProfilu<KontaSwiatPrzesylek>(RodzajUstawienia.SwiatPrzesylekKonta);
            DostepneKonta = new ObservableCollection<KontoSwiatPrzesylek>(_ustawienia.Konta);
            if (WybraneKonto != null)
            {
                // The reloaded accounts are new instances, so the previous selection is found
                // again by Id; if that account was removed the result is null,
                // CanWybranoKontoExecute returns false and the service is not rebuilt.
                WybraneKonto = DostepneKonta.FirstOrDefault(x => x.Id == WybraneKonto.Id);
                if (CanWybranoKontoExecute())
                {
                    WybranoKontoExecute();
                }
            }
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
            // Needs both a working history connection and an account; the null-conditional makes
            // this false when the parameterless constructor left _historia null.
            return (_historia?.CzyPolaczeniePrawidlowe==true) && WybraneKonto != null;
        }

        private void PobierzListyExecute()
        {
            // Emptied before the query so that, if GetListy throws, the grid does not keep the
            // previous results.
            WyswietloneListy = new ObservableCollection<ListSwiatPrzesylek>();

            // The selected filter string is turned into two flags: for example, with BezManifestu
            // chosen the call passes true and then false, and with Wszystkie it passes false and
            // then true. Results are also limited to DataOd–DataDo and the selected account's Id.
            var temp = _historia.GetListy(0, Filtry.SwiatPrzesylekWybranyFiltrPobierania == BezManifestu, Filtry.SwiatPrzesylekWybranyFiltrPobierania == Wszystkie, DataOd, DataDo, WybraneKonto.Id);

            WyswietloneListy = temp.ToObservableCollection();
        }

        public ICommand WydrukWybranego
        {
            get
            {
                return new RelayCommand(WydrukWybranegoExecute, CanWydrukWybranegoExecute);
            }
        }

        private bool CanWydrukWybranegoExecute()
        {
            return WybranyList != null;
        }

        private void WydrukWybranegoExecute()
        {
            Drukuj(WybranyList.Identyfikator);
        }

        public ICommand WydrukujListy
        {
            get
            {
                return new RelayCommand(WydrukujListyExecute, CanWydrukujListyExecute);
            }
        }

        public bool CanWydrukujListyExecute()
        {
            return true;
        }

        public void WydrukujListyExecute()
        {
            // Only lists ticked in the grid are printed, one Drukuj call each, so a failed label
            // download shows its own message and the loop moves on to the next list.
            var listy = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (listy.Any())
            {
                foreach (var list in listy)
                {
                    Drukuj(list.Identyfikator);
                }
            }
            else
            {
                DXMessageBox.Show("Brak zaznaczonych pozycji do wydruku", "Wydruk zbiorczy", MessageBoxButton.OK, MessageBoxImage.Hand);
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

        public void UsunWybranyExecute()
        {
            // The permission check runs before the confirmation dialog is shown.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SwiatPrzesylekUsuwanieListu);
            var wynik = DXMessageBox.Show("Czy na pewno chcesz usunąć list " + WybranyList.NumerListu + "?", "Usuwanie",
                       MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (wynik == MessageBoxResult.Yes)
            {
                // The consignment is cancelled in the service first; the local record is removed
                // only when the service reports CzyUsunieto.
                var odpSwiatPrzesylek = _usluga.AnulujPrzesylke(WybranyList.Identyfikator);
                if (odpSwiatPrzesylek.CzyUsunieto)
                {
                    if (_usunList.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                    {
                        // The row leaves the grid only when the local delete returns true, so the
                        // display matches the database.
                        WyswietloneListy.Remove(WybranyList);
                    }
                }
                else
                {
                   // On a failed cancellation the service's errors are joined one per line, and
                   // the user chooses whether to delete the local record anyway.
                   var odp= DXMessageBox.Show("Nie udało się anulować przesyłki w serwisie SwiatPrzesylek.pl" + Environment.NewLine + Laczenie.ZlaczStringi(odpSwiatPrzesylek.Bledy, Environment.NewLine) + Environment.NewLine + "Czy mimo to usunąć list z bazy programu?",
                        "Usuwanie listu", MessageBoxButton.YesNo, MessageBoxImage.Question);

                    // The && short-circuits, so UsunList is not called when the user answers No.
                    if (odp == MessageBoxResult.Yes
                        && _usunList.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                    {
                        WyswietloneListy.Remove(WybranyList);
                    }
                }
            }
        }

        public ICommand DodajListReczny
        {
            get
            {
                return new RelayCommand<Object>(DodajListRecznyExecute, CanDodajListRecznyExecute);
            }
        }

        /// <summary>
        /// The routing parameter is ignored here; only an account is required.
        /// </summary>
        public bool CanDodajListRecznyExecute(object czyRouting)
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// czyRouting is compared by its ToString value, so it must not be null. "true" gives
        /// CzyWyznaczanyOperator false and the pre-routing method passed to ZapiszList. "false"
        /// gives CzyWyznaczanyOperator true and the non-routing method. Any other value gives false
        /// and non-routing.
        /// </summary>
        public void DodajListRecznyExecute(object czyRouting)
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SwiatPrzesylekListReczny);
            // Manual source data, so the new list is not tied to a document from an external
            // source.
            var dane = DaneZrodla.Reczne();

            // ID 0 and one parcel, with empty recipient, service and parcel objects for the form
            // to fill; the sender comes from the selected account's DaneNadawcy.
            var list = new ListSwiatPrzesylek()
            {
                CzyWyznaczanyOperator = czyRouting.ToString() == "false",
                ID = 0,
                IdPms = dane.Id,
                Pms = dane.Rodzaj,
                NumerPms = dane.Numer,
                NazwaBazy = dane.NazwaBazy,
                MetodaEksportu = MetodaEksportuEnum.SwiatPrzesylekNonRouting,
                Nadawca = WybraneKonto.DaneNadawcy,
                LiczbaPaczek = 1,
                Uslugi = new UslugiSp(),
                Odbiorca = new AdresSwiatPrzesylek(),
                UslugiNonRouting = new UslugiNonRoutingSp()
                {
                    Operator = new OperatorSp()
                },
                UslugiPreRouting = new UslugiPreRoutingSp()
                {
                    Podjecie = RodzajPodjeciaSwiatPrzesylek.ZPodjeciem
                },
                Paczka = new PaczkaSwiatPrzesylek()
            };

            // Print settings are loaded here if no print or settings dialog has loaded them yet,
            // since ZapiszList receives them.
            if (_ustWydruku == null)
            {
                _ustWydruku = UstawieniaWydrukuSwiatPrzesylek.Odczytaj();
            }

            // The true argument and the method chosen from czyRouting go to ZapiszList together
            // with the services it needs to save the list and its history.
            SwiatPrzesylekEksportService.ZapiszList(list, _dodanieListu, true, _ustWydruku, WybraneKonto, _slownikPaczek, czyRouting.ToString() == "true" ? MetodaEksportuEnum.SwiatPrzesylekPreRouting : MetodaEksportuEnum.SwiatPrzesylekNonRouting, _windowService, _messageService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu);
        }

        /// <summary>
        /// Downloads the labels for one consignment identifier through the current account's
        /// service and prints each returned file.
        /// </summary>
        private void Drukuj(string identyfikator)
        {
            if (_ustWydruku == null)
            {
                _ustWydruku = UstawieniaWydrukuSwiatPrzesylek.Odczytaj();
            }

            // One consignment can return several files, each carrying its own parcel number.
            var pobraneEtykiety = _usluga.PobierzWydruk(identyfikator);
            if (pobraneEtykiety.Status == StatusPobraniaEtykiety.Pobrano)
            {
                foreach (var etykieta in pobraneEtykiety.Pliki)
                {
                    // Each label's content is wrapped as a PNG image; when the settings ask for
                    // scaling it is resized to the configured width and height before printing.
                    PlikObrazka plik = new PlikObrazka(etykieta.Zawartosc, System.Drawing.Imaging.ImageFormat.Png);
                    if (_ustWydruku.SkalujEtykiete)
                    {
                        plik.UstawSkalowanie(_ustWydruku.SkalujDoSzerokosci, _ustWydruku.SkalujDoWysokosci);
                    }

                    // Whether the label goes to the printer, which printer is used, and where and
                    // how a copy is saved all come from the print settings and the application
                    // preferences.
                    Drukowanie.WydrukujEtykieteZObrazka(plik, etykieta.NumerPaczki, _ustWydruku.WysylajEtykieteDoDrukarki, _ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety);
                }
            }
            else
            {
                // For any status other than Pobrano nothing is printed, and the service's errors
                // are shown one per line.
                DXMessageBox.Show("Nie udało się pobrać etykiet: " + Environment.NewLine + Laczenie.ZlaczStringi(pobraneEtykiety.Bledy, Environment.NewLine), "Wydruk etykiet", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        #endregion Komendy
    }
}
