/*
 * Drives a screen for DPD shipping lists: it loads saved lists from the history store for the
 * chosen DPD account and date range, and prints their labels individually or in bulk. It also
 * prepares pickup manifests, adds manual lists and deletes lists. Every web call goes through one
 * DpdWebApiService, which WybranoKonto rebuilds whenever the selected account changes, so account
 * selection must happen before printing or manifests. Label and manifest operations split the
 * selected lists into foreign-address and domestic groups and call the service once per group.
 * Print settings are cached in a field and re-read only at construction and after the
 * print-settings dialog closes.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.External.Dpd;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.COMON.VIEW;
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.View.PRZEWOZNIK.DPD.VIEW
{
    public class ListyDPDViewModel : ModulKurieraViewModelBase
    {
        /// <summary>
        /// Account settings of the current profile, re-read from history whenever the account
        /// dialogs open, so later Id lookups see any edits.
        /// </summary>
        private KontaDPD _kontaDPD;
        /// <summary>
        /// Built only by WybranoKonto for the selected account; it serves every label and manifest
        /// request in this class.
        /// </summary>
        private DpdWebApiService _dpdService;
        private Historia _historia;
        /// <summary>
        /// Cached print options (printer names, copy counts, label format); refreshed in the
        /// constructor and after the print-settings dialog.
        /// </summary>
        private UstawieniaWydrukuDPD _ustawieniaWydruku;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private IZapisywanieDanychListu _zapisywarkaDanychListu;
        private IPowiadomieniaService _powiadomienia;
        private IWyborOpakowan _wyborOpakowan;
        /// <summary>
        /// Holds the same Historia object as _historia, passed separately to the manual-list save
        /// as a settings store.
        /// </summary>
        private IBazaUstawien _bazaustawien;

        /// <summary>
        /// Only applies the defaults from Inicjalizacja; no services, account or DPD client are set
        /// up here.
        /// </summary>
        public ListyDPDViewModel() : base()
        {
            Inicjalizacja();
        }

        public ListyDPDViewModel(
            FiltryAplikacji filtry,
            Historia historia,
            IWindowService windowService,
            IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarkaDanychListu,
            IPowiadomieniaService powiadomienia,
            IWyborOpakowan wyborOpakowan)
        {
            // Runs first because Inicjalizacja assigns a fresh FiltryAplikacji; the injected
            // filters are assigned right after and so replace it.
            Inicjalizacja();

            Filtry = filtry;
            _historia = historia;
            _windowService = windowService;
            _messageService = messageService;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _zapisywarkaDanychListu = zapisywarkaDanychListu;
            _powiadomienia = powiadomienia;
            _wyborOpakowan = wyborOpakowan;
            _bazaustawien = historia;

            // The default account comes from the profile settings; if it is null, WybranoKonto
            // does nothing and no DPD client exists until one is chosen.
            _kontaDPD = _historia.PobierzUstawienieAktualnegoProfilu<KontaDPD>(RodzajUstawienia.DpdKonta);

            WybraneKonto = _kontaDPD.GetDomyslneKonto();
            WybranoKonto();

            _ustawieniaWydruku = UstawieniaWydrukuDPD.Odczytaj();

            PrzypiszWszystkieFiltryDat();
            // Applies the date filter saved in the injected Filtry, which is why the filters must
            // be assigned before this call.
            ZmienUstawienieDatyExecute(Filtry.DPDWybranyFiltrDaty);
        }

        /// <summary>
        /// Sets default collections and values shared by both constructors, without touching any
        /// service.
        /// </summary>
        private void Inicjalizacja()
        {
            // The three fetch modes that PobierzListyExecute compares against
            // Filtry.DPDWybranyFiltrPobierania.
            FiltrPobierania = new ObservableCollection<string>
            {
                Wszystkie,
                BezManifestu,
                BezStatusu,
            };
            // The default range runs from 30 days back to today, both at midnight, so it spans 31
            // calendar days.
            DataOd = DateTime.Today.AddDays(-30);
            DataDo = DateTime.Today;

            FiltryDaty = new ObservableCollection<string>();

            WyswietloneListy = new ObservableCollection<ListDPD>();

            Filtry = new FiltryAplikacji();

            // Export methods a manual list may be created with; Reczny is preselected below.
            DostepneMetodyListuRecznego = new ObservableCollection<MetodaEksportu>
            {
                MetodyEksportu.Instance.GetMetoda(MetodaEksportuEnum.Reczny),
                MetodyEksportu.Instance.GetMetoda(MetodaEksportuEnum.DPD),
                MetodyEksportu.Instance.GetMetoda(MetodaEksportuEnum.DpdPickUp),
            };
            WybranametodaListuRecznego = MetodaEksportuEnum.Reczny;
        }

        #region Właściwości

        /// <summary>
        /// Set by the constructor default, the account-selection dialog or the access-settings
        /// refresh; can be null.
        /// </summary>
        public KontoDPD WybraneKonto { get; set; }

        /// <summary>
        /// Derived in WybranoKonto from the static service endpoint, not from the account itself.
        /// </summary>
        public bool CzySrodowiskoTestowe { get; set; }

        /// <summary>
        /// Replaced as a whole on each fetch, while deletion removes items from the existing
        /// instance.
        /// </summary>
        public ObservableCollection<ListDPD> WyswietloneListy { get; set; }

        /// <summary>
        /// The single highlighted row, used by single-label printing and deletion; checkbox
        /// selection uses ListDPD.Zaznaczony instead.
        /// </summary>
        public ListDPD WybranyList { get; set; }

        public ObservableCollection<MetodaEksportu> DostepneMetodyListuRecznego { get; set; }

        public MetodaEksportuEnum WybranametodaListuRecznego { get; set; }

        #endregion

        #region Polecenia

        public ICommand WybierzKonto
        {
            // Each read of the property builds a new RelayCommand around the same Execute and
            // CanExecute methods, as do the other command properties.
            get { return new RelayCommand(WybierzKontoExecute, CanWybierzKontoExecute); }
        }

        public Boolean CanWybierzKontoExecute()
        {
            return true;
        }

        public void WybierzKontoExecute()
        {
            // Re-reads the accounts so the dialog lists current data rather than what was loaded
            // at construction.
            _kontaDPD = _historia.PobierzUstawienieAktualnegoProfilu<KontaDPD>(RodzajUstawienia.DpdKonta);
            WybierzKontoViewModel vm = new WybierzKontoViewModel(_kontaDPD.GetDaneKonta(), "Wybór konto dostępowe DPD");
            WybierzKontoView w = new WybierzKontoView(vm);
            w.ShowDialog();

            // A null choice means the dialog was closed without picking, so the current account
            // and client stay as they were.
            if (vm.WybraneKonto != null)
            {
                // Looks the picked Id up in the reloaded settings, so WybraneKonto is the settings
                // object rather than the dialog's copy.
                WybraneKonto = _kontaDPD.Konta.FirstOrDefault(k => k.Id == vm.WybraneKonto.Id);
                WybranoKonto();
            }
        }

        /// <summary>
        /// With a null account it returns early, keeping the previous client and test flag
        /// unchanged.
        /// </summary>
        private void WybranoKonto()
        {
            if (WybraneKonto != null)
            {
                _dpdService = new DpdWebApiService(WybraneKonto);
                // Marks the test environment when the endpoint text contains "demo".
                CzySrodowiskoTestowe = DpdWebApiService.Endpoint.Contains("demo");
            }
        }

        public ICommand PobierzListy
        {
            get { return new RelayCommand(PobierzListyExecute, CanPobierzListyExecute); }
        }

        public Boolean CanPobierzListyExecute()
        {
            // Fetching is allowed only once a fetch mode has been chosen.
            return string.IsNullOrWhiteSpace(Filtry.DPDWybranyFiltrPobierania) == false;
        }

        public void PobierzListyExecute()
        {
            // A fetch needs an account, because its Id limits the query to that account's lists.
            if (WybraneKonto == null)
            {
                throw new KomunikatException("Wybierz najpierw konto DPD.");
            }

            List<ListDPD> pobrane = new List<ListDPD>();

            // Each mode passes the same date range and account Id; only the second or third flag
            // differs (BezManifestu sets the first boolean, BezStatusu the second). A mode
            // matching none of the three leaves the list empty, which clears the grid.
            if (Filtry.DPDWybranyFiltrPobierania == Wszystkie)
            {
                pobrane = _historia.GetListyDPD(
                    0,
                    false,
                    false,
                    DataOd,
                    DataDo,
                    WybraneKonto.Id
                    );
            }
            else if (Filtry.DPDWybranyFiltrPobierania == BezManifestu)
            {
                pobrane = _historia.GetListyDPD(
                    0,
                    true,
                    false,
                    DataOd,
                    DataDo,
                    WybraneKonto.Id
                    );
            }
            else if (Filtry.DPDWybranyFiltrPobierania == BezStatusu)
            {
                pobrane = _historia.GetListyDPD(
                    0,
                    false,
                    true,
                    DataOd,
                    DataDo,
                    WybraneKonto.Id
                    );
            }

            // A new collection is assigned instead of filling the old one, so the bound grid gets
            // a fresh source.
            WyswietloneListy = new ObservableCollection<ListDPD>(pobrane);
        }

        public ICommand DrukujListy
        {
            get { return new RelayCommand(DrukujListyExecute, CanDrukujListyExecute); }
        }

        public Boolean CanDrukujListyExecute()
        {
            return true;
        }

        public void DrukujListyExecute()
        {
            // Printing works on checked rows (Zaznaczony), not on WybranyList.
            List<ListDPD> zaznaczone = WyswietloneListy.Where(lp => lp.Zaznaczony).ToList();

            if (zaznaczone.Any())
            {
                // Uses the per-label printer settings; the bulk variant below uses the bulk
                // printer settings instead.
                DrukujEtykiety(zaznaczone);

            }
            else
            {
                DXMessageBox.Show("Zaznacz pozycje do wydrukowania", "Wydruk", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public ICommand DrukujListyZbiorczo
        {
            get { return new RelayCommand(DrukujListyZbiorczoExecute, CanDrukujListyZbiorczoExecute); }
        }

        public Boolean CanDrukujListyZbiorczoExecute()
        {
            return true;
        }

        /// <summary>
        /// Bulk printing sends foreign and domestic groups separately, both in the fixed Etykieta
        /// format, to the bulk-label printer. If domestic lists exist the method returns after
        /// them; the warning shows only when neither group had entries.
        /// </summary>
        public void DrukujListyZbiorczoExecute()
        {
            List<ListDPD> zaznaczone = WyswietloneListy.Where(lp => lp.Zaznaczony).ToList();

            List<ListDPD> zagraniczne = zaznaczone.Where(z => z.CzyAdresZagraniczny).ToList();
            List<ListDPD> krajowe = zaznaczone.Where(z => !z.CzyAdresZagraniczny).ToList();


            if (zagraniczne.Any())
            {
                // The boolean true asks the service for the foreign-address variant of the labels.
                StanOdpowiedziPobraniaPliku odp = _dpdService.GetEtykiety(
                    zagraniczne,
                    true,
                    FormatWydrukuDpd.Etykieta
                    );

                // Only a Pobrano status has a file; any other status is shown through the error
                // service together with the response.
                if (odp.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    Drukowanie.WydrukujEtykietePdf(
                        odp.Plik.Zawartosc,
                        odp.Plik.NumerPaczki,
                        _ustawieniaWydruku.WysylajEtykietyZbiorczeDoDrukarki,
                        _ustawieniaWydruku.NazwaDrukarkiEtykietZbiorczych,
                        AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                        AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                        AdminPrefs.Instance.ProgramDoWydruku
                        );
                }
                else
                {
                    WyswietlenieBleduService.Wyswietl(
                        new KomunikatZOpisemException("Nie udało się wydrukować zbiorczo etykiet", odp)
                        );
                }
            }

            if (krajowe.Any())
            {
                StanOdpowiedziPobraniaPliku odp = _dpdService.GetEtykiety(
                    krajowe,
                    false,
                    FormatWydrukuDpd.Etykieta                    
                    );

                if (odp.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    Drukowanie.WydrukujEtykietePdf(
                        odp.Plik.Zawartosc,
                        odp.Plik.NumerPaczki,
                        _ustawieniaWydruku.WysylajEtykietyZbiorczeDoDrukarki,
                        _ustawieniaWydruku.NazwaDrukarkiEtykietZbiorczych,
                        AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                        AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                        AdminPrefs.Instance.ProgramDoWydruku
                        );
                }
                else
                {
                    WyswietlenieBleduService.Wyswietl(
                        new KomunikatZOpisemException("Nie udało się wydrukować zbiorczo etykiet", odp)
                        );
                }

                // After domestic printing nothing is left to do, so the empty-selection check
                // below is skipped.
                return;
            }

            if (!zagraniczne.Any())
            {
                DXMessageBox.Show("Zaznacz pozycje do wydrukowania", "Wydruk", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public ICommand DrukujZaznaczonaEtykiete
        {
            get { return new RelayCommand(DrukujZaznaczonaEtykieteExecute, CanDrukujZaznaczonaEtykieteExecute); }
        }

        public Boolean CanDrukujZaznaczonaEtykieteExecute()
        {
            // Enabled only while a row is highlighted, so the list passed on never holds a null.
            return WybranyList != null;
        }

        public void DrukujZaznaczonaEtykieteExecute()
        {
            DrukujEtykiety(new List<ListDPD> { WybranyList });
        }


        public ICommand PrzygotujManifest
        {
            get { return new RelayCommand(PrzygotujManifestExecute, () => true); }
        }

        /// <summary>
        /// Lists whose NumerZamkniecia is already filled have been in a manifest before; with any
        /// such list the user must confirm with Yes, and No cancels the whole operation. With
        /// nothing checked, both groups in the helper are empty and no request is made.
        /// </summary>
        public void PrzygotujManifestExecute()
        {
            List<ListDPD> zaznaczone = WyswietloneListy.Where(lp => lp.Zaznaczony).ToList();

            List<ListDPD> zamkniete = zaznaczone.Where(z => !string.IsNullOrWhiteSpace(z.NumerZamkniecia)).ToList();

            if (zamkniete != null && zamkniete.Any())
            {
                if (_messageService.Show($"Zaznaczono pozycje ({zamkniete.Count}) do których był już generowany manifest. Kontynuować?",
                    "Przygotowanie DPP", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    PrzygotujWydrukDpp(zaznaczone);
                }
            }
            else
            {
                PrzygotujWydrukDpp(zaznaczone);
            }
        }

        /// <summary>
        /// Foreign lists get their own manifest first, then domestic ones, each with its own
        /// request and printout.
        /// </summary>
        private void PrzygotujWydrukDpp(List<ListDPD> zaznaczone)
        {
            List<ListDPD> zagraniczne = zaznaczone.Where(z => z.CzyAdresZagraniczny).ToList();

            if (zagraniczne.Any())
            {
                PrzygotujWydrukDpp(zagraniczne, true);
            }

            List<ListDPD> krajowe = zaznaczone.Where(z => !z.CzyAdresZagraniczny).ToList();

            if (krajowe.Any())
            {
                PrzygotujWydrukDpp(krajowe, false);
            }
        }

        /// <summary>
        /// The closing time is taken once before the request, so all lists in one manifest share
        /// the same timestamp.
        /// </summary>
        private void PrzygotujWydrukDpp(List<ListDPD> listy, Boolean czyZagraniczne)
        {
            DateTime czasZamkniecia = DateTime.Now;

            // The returned file's NumerPaczki becomes the closing number written to each list
            // below.
            StanOdpowiedziPobraniaPliku odpowiedzPlik = _dpdService.PrzygotujManifest(listy, czyZagraniczne);

            if (odpowiedzPlik.Status == StatusPobraniaEtykiety.Pobrano)
            {
                Drukowanie.WydrukujDpp(
                    odpowiedzPlik.Plik.Zawartosc,
                    odpowiedzPlik.Plik.NumerPaczki,
                    _ustawieniaWydruku.WysylajDppDoDrukarki,
                    _ustawieniaWydruku.NazwaDrukarkiDpp,
                    _ustawieniaWydruku.IloscKopiiDpp,
                    AdminPrefs.Instance.ProgramDoWydruku
                    );

                // Lists are marked closed only after a successful download and print request;
                // after a failure none are changed. Each list is updated in memory for the grid
                // and in history with status PP_PMA.
                foreach (var list in listy)
                {
                    list.SetZamkniecie(odpowiedzPlik.Plik.NumerPaczki, czasZamkniecia);
                                        
                    _historia.SetStatusZamkniecia(list.ID, StatusAplikacji.PP_PMA.ToString(),
                        czasZamkniecia, odpowiedzPlik.Plik.NumerPaczki);
                }

                List<Int32> id = listy.Select(x => x.ID).ToList();

                // A single notification covers all list Ids of this manifest, tagged with the
                // logged-in user.
                _powiadomienia.DodajNowePrzygotowanieManifestu(id, AdminPrefs.Instance.GetIdZalogowanego());
            }
            else
            {
                WyswietlenieBleduService.Wyswietl(
                    new KomunikatZOpisemException("Nie udało się przygotować manifestu", odpowiedzPlik)
                    );
            }
        }

        public ICommand OtworzUstawieniaWydruku
        {
            get { return new RelayCommand(OtworzUstawieniaWydrukuExecute, CanOtworzUstawieniaWydrukuExecute); }
        }

        public Boolean CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }

        public void OtworzUstawieniaWydrukuExecute()
        {
            // The permission check runs before the dialog opens, the same pattern as the other
            // guarded commands here.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.DpdUstawieniaWydruku);
            var v = new UstawieniaWydrukuDPDView();
            v.ShowDialog();

            // Re-reading after the modal dialog closes lets the next print use the saved changes.
            _ustawieniaWydruku = UstawieniaWydrukuDPD.Odczytaj();
        }

        public ICommand OtowrzUstawieniaDostepu
        {
            get { return new RelayCommand(OtowrzUstawieniaDostepuExecute, CanOtowrzUstawieniaDostepuExecute); }
        }

        public Boolean CanOtowrzUstawieniaDostepuExecute()
        {
            return true;
        }

        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.DpdUstawieniaKonta);
            var v = new UstawieniaDPDView(_historia);
            v.ShowDialog();

            // Accounts may have been edited or removed in the dialog, so they are reloaded before
            // the selected one is resolved again.
            _kontaDPD = _historia.PobierzUstawienieAktualnegoProfilu<KontaDPD>(RodzajUstawienia.DpdKonta);

            // Looks the account up again by Id; if it was removed this gives null, and
            // WybranoKonto then keeps the earlier client.
            WybraneKonto = WybraneKonto != null ?
                _kontaDPD.Konta.FirstOrDefault(x => x.Id == WybraneKonto.Id) :
                null;

            WybranoKonto();
        }

        public ICommand DodajListReczny
        {
            get { return new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute); }
        }

        public Boolean CanDodajListRecznyExecute()
        {
            // A manual list needs an account, because the sender fields are copied from it.
            return WybraneKonto != null;
        }

        public void DodajListRecznyExecute()
        {
            // Fails before anything is built if the user lacks the manual-list permission.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.DpdDodanieRecznego);

            DaneZrodla daneZrodla = DaneZrodla.Reczne();

            // ID 0 marks a list not yet stored. The sender comes from the account, the source data
            // from DaneZrodla.Reczne(), and one parcel of weight 0 is added for the user to edit.
            // The list carries the export method picked in DostepneMetodyListuRecznego.
            ListDPD lp = new ListDPD
            {
                GuidKonta = WybraneKonto.Id,
                NazwaKonta = WybraneKonto.Nazwa,
                MetodaEksportu = WybranametodaListuRecznego,
                ID = 0,
                NumerPms = daneZrodla.Numer,
                IdPms = daneZrodla.Id,
                Pms = daneZrodla.Rodzaj,
                NazwaBazy = daneZrodla.NazwaBazy,
                Podpaczki = new List<PodpaczkaDPD> { new PodpaczkaDPD { Waga = 0 } },
                NadawcaFid = WybraneKonto.Fid,
                NadawcaNazwaFirmy = WybraneKonto.NazwaFirmy,
                NadawcaNazwisko = WybraneKonto.Nazwisko,
                NadawcaKodKraju = WybraneKonto.KodKraju,
                NadawcaKodPocztowy = WybraneKonto.KodPocztowy,
                NadawcaMiasto = WybraneKonto.Miasto,
                NadawcaAdres = WybraneKonto.Adres,
                NadawcaTelefon = WybraneKonto.NumerTelefonu,
                NadawcaEmail = WybraneKonto.Email
            };

            // Unlike printing, saving uses a separate DPDService built from the current account
            // and the injected dialog and lookup services.
            DPDService dpdService = new DPDService(WybraneKonto, _windowService, _messageService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu);

            dpdService.ZapiszList(lp, MetodaEksportuEnum.Reczny, _historia, true, _ustawieniaWydruku, _windowService, _messageService, _wyborOpakowan, _bazaustawien);
        }

        public ICommand UsunList
        {
            get { return new RelayCommand(UsunListExecute, CanUsunListExecute); }
        }

        public Boolean CanUsunListExecute()
        {
            return WybranyList != null;
        }

        public void UsunListExecute()
        {
            // The permission check comes before the confirmation, so unauthorised users never see
            // the prompt.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.DpdUsuwanieListu);

            if (MessageBoxResult.Yes == DXMessageBox.Show("Czy na pewno chcesz usunąć list?", "Usuwanie",
                    MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                // The row leaves the grid only when history reports a successful delete, keeping
                // view and store in step.
                if (_historia.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                {
                    WyswietloneListy.Remove(WybranyList);
                }
            }
        }

        #endregion

        /// <summary>
        /// Shared by checked-row and single-row printing. Foreign lists always use the fixed
        /// Etykieta format, while domestic ones use the format chosen in print settings. A failed
        /// group is reported, and the other group is still tried.
        /// </summary>
        private void DrukujEtykiety(List<ListDPD> listyDoWydruku)
        {
            List<ListDPD> zagraniczne = listyDoWydruku.Where(z => z.CzyAdresZagraniczny).ToList();

            List<ListDPD> krajowe = listyDoWydruku.Where(z => !z.CzyAdresZagraniczny).ToList();


            if (zagraniczne.Any())
            {
                StanOdpowiedziPobraniaPliku odp = _dpdService.GetEtykiety(
                    zagraniczne,
                    true,
                    FormatWydrukuDpd.Etykieta
                    );

                if (odp.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    Drukowanie.WydrukujEtykietePdf(
                        odp.Plik.Zawartosc,
                        odp.Plik.NumerPaczki,
                        _ustawieniaWydruku.WysylajEtykietyDoDrukarki,
                        _ustawieniaWydruku.NazwaDrukarkiEtykiet,
                        AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                        AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                        AdminPrefs.Instance.ProgramDoWydruku
                        );
                }
                else
                {
                    WyswietlenieBleduService.Wyswietl(
                        new KomunikatZOpisemException("Nie udało się wydrukować etykiet", odp)
                        );
                }
            }

            if (krajowe.Any())
            {
                // Here false selects the domestic variant, paired with the configurable label
                // format.
                StanOdpowiedziPobraniaPliku odp = _dpdService.GetEtykiety(
                    krajowe,
                    false,
                    _ustawieniaWydruku.FormatEtykiety
                    );

                if (odp.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    Drukowanie.WydrukujEtykietePdf(
                        odp.Plik.Zawartosc,
                        odp.Plik.NumerPaczki,
                        _ustawieniaWydruku.WysylajEtykietyDoDrukarki,
                        _ustawieniaWydruku.NazwaDrukarkiEtykiet,
                        AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                        AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                        AdminPrefs.Instance.ProgramDoWydruku
                        );
                }
                else
                {
                    WyswietlenieBleduService.Wyswietl(
                        new KomunikatZOpisemException("Nie udało się wydrukować etykiet", odp)
                        );
                }
            }
        }
    }
}
