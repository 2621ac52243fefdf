/*
 * Lists GLS CZ shipments kept in history for one chosen account, and prints or deletes them. The
 * full constructor wraps Historia in HistoriaGlsCz, reads accounts from the current profile's
 * settings, preselects the default account, builds a GlsCzApiService for it and then sets up the
 * download and date filters. WybraneKonto drives most of the state: choosing an account clears the
 * shown rows and replaces the API service, and the fetch, print and manual-add commands re-check
 * their can-execute against it. Printing takes shipment numbers from the selected or checked rows,
 * requests label files through the API service and passes each PDF to Drukowanie. Print settings
 * are read when first needed and re-read after the print settings dialog closes.
 */
using DorvaTor.External.GlsCz;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.GLSCZ.VIEW;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;

namespace DorvaTor.View.PRZEWOZNIK.GLSCZ.VIEWMODEL
{
    public class ListyGlsCzViewModel : ModulKurieraViewModelBase
    {
        /// <summary>
        /// Stays null with the parameterless constructor, so every command that uses history needs
        /// the full constructor.
        /// </summary>
        private HistoriaGlsCz _historia;
        private UstawieniaGlsCz _ustawienia;
        private UstawieniaWydrukuGlsCz _ustWydruku;
        /// <summary>
        /// Tied to one account. WybranoKontoExecute replaces it, and Wydruk sends every label
        /// request through it.
        /// </summary>
        private GlsCzApiService _api;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private IZapisywanieDanychListu _zapisywarkaDanychListu;

        #region Konstruktory

        /// <summary>
        /// Sets only the defaults from Inicjalizacja. _historia and _api stay null;
        /// CanPobierzListyExecute copes with a null _historia through its null check.
        /// </summary>
        public ListyGlsCzViewModel()
        {
            Inicjalizacja();
        }

        public ListyGlsCzViewModel(
            Historia historia,
            FiltryAplikacji filtry,
            IWindowService windowService,
            IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarkaDanychListu)
        {
            // Runs first so the collections, filters and date range exist before the history,
            // settings and services are assigned.
            Inicjalizacja();

            _historia = new HistoriaGlsCz(historia);
            _ustawienia = _historia.HistoriaOgolna.PobierzUstawienieAktualnegoProfilu<UstawieniaGlsCz>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.GlsCzechKonta);

            Filtry = filtry;
            _windowService = windowService;
            _messageService = messageService;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _zapisywarkaDanychListu = zapisywarkaDanychListu;

            DostepneKonta = new ObservableCollection<KontoGlsCz>(_ustawienia.Konta);
            // FirstOrDefault gives null when no account is flagged as default. The next call then
            // builds the API service over an empty KontoGlsCz.
            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            // Called directly because assigning WybraneKonto only raises PropertyChanged for the
            // WybranoKonto command and does not execute it, so without this call _api would stay
            // null.
            WybranoKontoExecute();

            // Offers the two download filter values that PobierzListyExecute compares against
            // Filtry.GlsCzWybranyFiltrPobierania.
            FiltrPobierania = new ObservableCollection<string> { Wszystkie, BezManifestu };
            PrzypiszWszystkieFiltryDat();
            // Restores the date filter choice saved in Filtry.GlsCzWybranyFiltrDaty.
            ZmienUstawienieDatyExecute(Filtry.GlsCzWybranyFiltrDaty);
        }

        private void Inicjalizacja()
        {
            Filtry = new FiltryAplikacji();
            WyswietloneListy = new ObservableCollection<ListGlsCz>();
            DostepneKonta = new ObservableCollection<KontoGlsCz>();
            FiltrPobierania = new ObservableCollection<string>();
            // The default range covers the 30 days before today, through today.
            DataOd = DateTime.Today.AddDays(-30);
            DataDo = DateTime.Today;
        }

        #endregion

        #region Propercje

        private bool _CzySrodowiskoTestowe;

        public bool CzySrodowiskoTestowe
        {
            get => _CzySrodowiskoTestowe;
            set
            {
                if (_CzySrodowiskoTestowe == value) return;
                _CzySrodowiskoTestowe = value;
                RaisePropertyChanged(nameof(CzySrodowiskoTestowe));
            }
        }

        private ObservableCollection<ListGlsCz> _WyswietloneListy;

        public ObservableCollection<ListGlsCz> WyswietloneListy
        {
            get => _WyswietloneListy;

            // The setter is private; the list is replaced, not reassigned from outside. Each
            // replacement re-raises the print-checked and delete commands.
            private set
            {
                if (Equals(_WyswietloneListy, value))
                {
                    return;
                }
                _WyswietloneListy = value;
                RaisePropertyChanged(nameof(WydrukZaznaczonych));
                RaisePropertyChanged(nameof(UsunWybrany));
                RaisePropertyChanged(nameof(WyswietloneListy));
            }
        }

        private ListGlsCz _WybranyList;

        public ListGlsCz WybranyList
        {
            get => _WybranyList;

            set
            {
                if (Equals(_WybranyList, value))
                {
                    return;
                }
                // Printing the selected shipment and deleting it both depend on this value, so
                // both commands are re-raised.
                _WybranyList = value;
                RaisePropertyChanged(nameof(WydrukWybranego));
                RaisePropertyChanged(nameof(UsunWybrany));
                RaisePropertyChanged(nameof(WybranyList));
            }
        }

        private ObservableCollection<KontoGlsCz> _DostepneKonta;

        public ObservableCollection<KontoGlsCz> DostepneKonta
        {
            get => _DostepneKonta;

            set
            {
                if (Equals(_DostepneKonta, value))
                {
                    return;
                }
                _DostepneKonta = value;
                RaisePropertyChanged(nameof(DostepneKonta));
            }
        }

        private KontoGlsCz _WybraneKonto;

        public KontoGlsCz WybraneKonto
        {
            get => _WybraneKonto;

            set
            {
                if (Equals(_WybraneKonto, value))
                {
                    return;
                }
                // Fetching, both printing commands and manual adding depend on the account, so
                // each command name is raised and the view re-queries its can-execute.
                _WybraneKonto = value;
                RaisePropertyChanged(nameof(WybranoKonto));
                RaisePropertyChanged(nameof(PobierzListy));
                RaisePropertyChanged(nameof(WydrukWybranego));
                RaisePropertyChanged(nameof(WydrukZaznaczonych));
                RaisePropertyChanged(nameof(DodajListReczny));
                RaisePropertyChanged(nameof(WybraneKonto));
            }
        }

        #endregion

        #region Komendy

        public ICommand WybranoKonto => new RelayCommand(WybranoKontoExecute, () => true);


        /// <summary>
        /// The shown rows belong to the previous account, so they are cleared. The ?? gives the API
        /// service an empty account object when nothing is selected.
        /// </summary>
        public void WybranoKontoExecute()
        {
            WyswietloneListy = new ObservableCollection<ListGlsCz>();
            _api = new GlsCzApiService(WybraneKonto ?? new KontoGlsCz());
        }


        public ICommand OtworzUstawieniaWydruku => new RelayCommand(OtworzUstawieniaWydrukuExecute, CanOtworzUstawieniaWydrukuExecute);


        public bool CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }


        /// <summary>
        /// Checks the user's permission before opening the dialog. After the dialog closes, the
        /// settings are re-read so the next print uses the saved values.
        /// </summary>
        public void OtworzUstawieniaWydrukuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.GlsCzUstawieniaWydruku);
            new UstawieniaWydrukuGlsCzView().ShowDialog();
            _ustWydruku = UstawieniaWydrukuGlsCz.Odczytaj();
        }

        public ICommand OtowrzUstawieniaDostepu => new RelayCommand(OtowrzUstawieniaDostepuExecute,
            CanOtowrzUstawieniaDostepuExecute);

        public bool CanOtowrzUstawieniaDostepuExecute()
        {
            return true;
        }

        /// <summary>
        /// After the accounts dialog closes, the settings are reloaded from the store and
        /// DostepneKonta is rebuilt, so accounts added or removed there show up in the list.
        /// </summary>
        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.GlsCzUstawieniaKonta);
            new KontaGlsCzView(_historia.HistoriaOgolna).ShowDialog();
            _ustawienia = _historia.HistoriaOgolna.PobierzUstawienieAktualnegoProfilu<UstawieniaGlsCz>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.GlsCzechKonta);
            DostepneKonta = new ObservableCollection<KontoGlsCz>(_ustawienia.Konta);
        }


        public ICommand PobierzListy => new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);

        /// <summary>
        /// Comparing with == true turns a null _historia into false. Fetching also needs a selected
        /// account.
        /// </summary>
        private bool CanPobierzListyExecute()
        {
            return _historia?.CzyPolaczeniePrawidlowe == true
                   && WybraneKonto != null;
        }

        /// <summary>
        /// Clears the rows, then queries history with 0 as the first argument, two flags taken from
        /// the chosen filter, the date range and the account Id. Example: with BezManifestu chosen,
        /// the flags are true, false.
        /// </summary>
        private void PobierzListyExecute()
        {
            WyswietloneListy = new ObservableCollection<ListGlsCz>();
            var listy = _historia.GetListy(0, Filtry.GlsCzWybranyFiltrPobierania == BezManifestu,
                Filtry.GlsCzWybranyFiltrPobierania == Wszystkie, DataOd, DataDo, WybraneKonto.Id);
            WyswietloneListy = new ObservableCollection<ListGlsCz>(listy.ToArray());
        }


        public ICommand WydrukWybranego => new RelayCommand(WydrukWybranegoExecute, CanWydrukWybranegoExecute);

        private bool CanWydrukWybranegoExecute()
        {
            return WybranyList != null;
        }

        /// <summary>
        /// Reads the print settings only if nothing has loaded them yet, for example when the
        /// settings dialog was never opened.
        /// </summary>
        private void WydrukWybranegoExecute()
        {
            if (_ustWydruku == null)
            {
                _ustWydruku = UstawieniaWydrukuGlsCz.Odczytaj();
            }
            Wydruk(new System.Collections.Generic.List<ListGlsCz> { WybranyList }, _historia.HistoriaOgolna,
                WybraneKonto, _ustWydruku);
        }


        public ICommand WydrukZaznaczonych => new RelayCommand(WydrukZaznaczonychExecute, CanWydrukZaznaczonychExecute);


        /// <summary>
        /// Always enabled; an empty selection is reported by the execute method instead.
        /// </summary>
        public bool CanWydrukZaznaczonychExecute()
        {
            return true;
        }

        /// <summary>
        /// Prints only the rows whose Zaznaczony flag is set. When none is checked, it shows a
        /// message and prints nothing.
        /// </summary>
        public void WydrukZaznaczonychExecute()
        {
            var listaDoWydruku = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (listaDoWydruku.Any())
            {
                if (_ustWydruku == null)
                {
                    _ustWydruku = UstawieniaWydrukuGlsCz.Odczytaj();
                }
                Wydruk(listaDoWydruku, _historia.HistoriaOgolna, WybraneKonto,
                    _ustWydruku);
            }
            else
            {
                DXMessageBox.Show("Najpierw zaznacz pozycje do wydruku.", "Drukowanie LP", MessageBoxButton.OK,
                    MessageBoxImage.Hand);
            }
        }


        public ICommand UsunWybrany => new RelayCommand(UsunWybranyExecute, CanUsunWybranyExecute);


        public bool CanUsunWybranyExecute()
        {
            return WybranyList != null;
        }

        /// <summary>
        /// Deletes from history under the logged-in user's id. The row is removed from the shown
        /// list only when history reports success.
        /// </summary>
        public void UsunWybranyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.GlsCzUsuniecieListu);
            if (_historia.HistoriaOgolna.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
            {
                WyswietloneListy.Remove(WybranyList);
            }
        }

        /// <summary>
        /// Sends all shipment numbers in one request, with the label format from the print settings
        /// and the sender email of konto. On Pobrano each returned file is printed on its own; any
        /// other status shows the returned errors joined by line breaks. An empty list only shows a
        /// message.
        /// </summary>
        private void Wydruk(System.Collections.Generic.List<ListGlsCz> listaDoWydruku, Historia historia,
            KontoGlsCz konto, UstawieniaWydrukuGlsCz ustawienia)
        {
            var listy = listaDoWydruku.Select(x => x.NumerListu).ToList();
            if (listy.Any())
            {
                var wynik = _api.PobierzWydruk(listy, ustawienia.FormatEtykiety, konto.Nadawca.Email);
                if (wynik.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano)
                {
                    foreach (var etykieta in wynik.Pliki)
                    {
                        // Passes the print-to-printer flag and printer name from the print
                        // settings, and the copy path, copy mode and print program from
                        // AdminPrefs.
                        Drukowanie.WydrukujEtykietePdf(etykieta.Zawartosc, "gls_cz_multiprint",
                            ustawienia.WysylajEtykieteDoDrukarki,
                            ustawienia.NazwaDrukarkiEtykiet,
                            AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                            AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                            AdminPrefs.Instance.ProgramDoWydruku);
                    }
                }
                else
                {
                    _messageService.Show(
                        $"Przy wydruku etykiet wystąpiły błędy: {Environment.NewLine}{Laczenie.ZlaczStringi(wynik.Bledy, Environment.NewLine)}",
                        "Wydruk etykiet", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            else
            {
                _messageService.Show("Nie wybrano listów do wydruku", "Wydurk", MessageBoxButton.OK,
                    MessageBoxImage.Hand);
            }
        }


        public ICommand DodajListReczny => new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute);

        public bool CanDodajListRecznyExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// Builds a new shipment with ID 0, source data from DaneZrodla.Reczne, export method
        /// GlsCz, the selected account's sender and one parcel. GlsCzService.ZapiszList then gets
        /// it together with the print settings, the account and the view services.
        /// </summary>
        public void DodajListRecznyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.GlsCzDodanieRecznego);
            var daneZrodla = DaneZrodla.Reczne();

            var listDoDodania = new ListGlsCz
            {
                ID = 0,
                IdPms = daneZrodla.Id,
                Pms = daneZrodla.Rodzaj,
                NumerPms = daneZrodla.Numer,
                NazwaBazy = daneZrodla.NazwaBazy,
                MetodaEksportu = MetodaEksportuEnum.GlsCz,
                Nadawca = WybraneKonto.Nadawca,
                LiczbaPaczek=1,
            };

            if (_ustWydruku == null)
            {
                _ustWydruku = UstawieniaWydrukuGlsCz.Odczytaj();
            }

            GlsCzService.ZapiszList(listDoDodania, _historia.HistoriaOgolna, true,  _ustWydruku,
                WybraneKonto, _historia.HistoriaOgolna, _windowService, _messageService, _wyszukiwarkaKontrahentow,
                _zapisywarkaDanychListu);
        }

        #endregion

    }
}
