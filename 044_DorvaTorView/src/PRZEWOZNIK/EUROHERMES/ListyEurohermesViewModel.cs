/*
 * Backs a WPF screen for the Eurohermes shipments (lists) of one chosen account. The constructor
 * loads the profile's accounts and the print settings, and picks the default account. When there
 * is one, it also logs into the remote API. Stored lists are read from local history, filtered by
 * date and manifest status, and shown in WyswietloneListy. Label printing and deletion both go
 * through _api, which is only assigned in WybranoKontoExecute. Commands are new RelayCommand
 * objects on every get. Setters re-raise the names of the commands that depend on them, so bound
 * buttons re-query CanExecute.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.External.Eurohermes;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;

namespace DorvaTor.View.PRZEWOZNIK.EUROHERMES
{
    public class ListyEurohermesViewModel : ModulKurieraViewModelBase
    {
        private HistoriaEurohermes _historia;
        private KontaEurohermes _ustawienia;
        private UstawieniaWydrukuEurohermes _ustWydruku;
        /// <summary>
        /// Client for the account passed in the last WybranoKontoExecute call. Setting WybraneKonto
        /// alone does not replace it, so deletion and printing use whichever account was last
        /// logged into through that method.
        /// </summary>
        private EurohermesApiService _api;

        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IBazaUstawien _bazaUstawien;
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private IUsuwanieListu _usuwanieListu;
        private IHistoriaList _dodanieListu;
        private IHistoriaSlownikPaczek _slownikPaczek;
        private IZmianaStatusuNaZamkniety _zmianaStatusowNaZamkniety;
        private IHistoriaPowiadomien _historiaPowiadomien;
        private IPobieraListyHistoryczneDoPowiadomien _historiaListow;
        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private IZapisywanieDanychListu _zapisywarkaDanychListu;
        private IHistoriaSlownikKrajow _slownikKrajow;
        private IPowiadomieniaService _powiadomienia;

        public ListyEurohermesViewModel(
           Historia historia,
            FiltryAplikacji filtry,
            IWindowService windowService,
            IMessageBoxService messageService,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            IUsuwanieListu usuwanieListu,
            IHistoriaList dodanieListu,
            IHistoriaSlownikPaczek slownikPaczek,
            IZmianaStatusuNaZamkniety zmianaStatusowNaZamkniety,
            IHistoriaPowiadomien historiaPowiadomien,
            IPobieraListyHistoryczneDoPowiadomien historiaListow,
            DorvaTor.Model.PRZEWOZNIK.FORMULARZ.IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
             IZapisywanieDanychListu zapisywarkaDanychListu,
             IHistoriaSlownikKrajow slownikKrajow,
             IPowiadomieniaService powiadomienia
        )
        {
            // The same historia object serves two roles: wrapped here for list queries, and used
            // directly below as the settings store.
            _historia = new HistoriaEurohermes(historia);
            _bazaUstawien = historia;
            _ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaEurohermes>(RodzajUstawienia.EurohermesKonta);
            Filtry = filtry;
            _windowService = windowService;
            _messageService = messageService;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _usuwanieListu = usuwanieListu;
            _dodanieListu = dodanieListu;
            _slownikPaczek = slownikPaczek;

            _zmianaStatusowNaZamkniety = zmianaStatusowNaZamkniety;
            _historiaPowiadomien = historiaPowiadomien;
            _historiaListow = historiaListow;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _zapisywarkaDanychListu = zapisywarkaDanychListu;
            _slownikKrajow = slownikKrajow;
            _powiadomienia = powiadomienia;

            // Print settings come from a file rather than the profile. They are read again only
            // after the print-settings dialog reports a save.
            _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuEurohermes>(UstawieniaWydrukuEurohermes.NAZWA_PLIKU);

            DostepneKonta = new ObservableCollection<KontoEurohermes>(_ustawienia.Konta);
            // The default is the first account flagged CzyDomyslne. If none is flagged,
            // WybraneKonto stays null, no login happens and _api is left unassigned.
            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            if (WybraneKonto != null && CanWybranoKontoExecute())
                WybranoKontoExecute();

            // PobierzListyExecute compares the stored filter value against exactly these two
            // constants.
            FiltrPobierania = new ObservableCollection<string> { Wszystkie, BezManifestu };
            PrzypiszWszystkieFiltryDat();
            // Restores the date filter last saved in Filtry, so the screen opens with the user's
            // previous date range choice.
            ZmienUstawienieDatyExecute(Filtry.EurohermesWybranyFiltrDaty);

            DostepneMetody = MetodyEksportuEurohermes.Get().ToObservableCollection();
        }

        #region Właściwości

        /// <summary>
        /// Commands are rebuilt on every get, so raising the named properties makes bound buttons
        /// fetch fresh commands and re-query CanExecute.
        /// </summary>
        private void RefreshComands(params string[] nazwyWlasciwosci)
        {
            foreach (string nazwa in nazwyWlasciwosci)
                OnPropertyChanged(nazwa);
        }

        private ObservableCollection<ListEurohermes> _wyswietloneListy = new ObservableCollection<ListEurohermes>();
        /// <summary>
        /// Powinny abyć pobrane przez <see cref="PobierzListyExecute()"/>
        /// </summary>
        public ObservableCollection<ListEurohermes> WyswietloneListy
        {
            get => _wyswietloneListy;
            private set
            {
                // ObservableCollection does not override Equals, so this is a reference check.
                // Assigning a new collection, even an empty one, always raises notifications.
                if (Equals(_wyswietloneListy, value)) return;
                _wyswietloneListy = value;
                RefreshComands(
                    nameof(WydrukujListy),
                    nameof(UsunWybrany),
                    nameof(PrzygotujManifest),
                    nameof(WyswietloneListy)
                );
            }
        }

        private ListEurohermes _wybranyList;
        public ListEurohermes WybranyList
        {
            get => _wybranyList; set
            {
                if (Equals(_wybranyList, value)) return;
                _wybranyList = value;
                // Refreshes the print-selected and delete commands, whose CanExecute depends on a
                // row being selected.
                RefreshComands(
                    nameof(WydrukWybranego),
                    nameof(UsunWybrany),
                    nameof(WybranyList)
                );
            }
        }

        private ObservableCollection<KontoEurohermes> _dostepneKonta;
        public ObservableCollection<KontoEurohermes> DostepneKonta
        {
            get => _dostepneKonta; set
            {
                if (Equals(_dostepneKonta, value)) return;
                _dostepneKonta = value;
                RefreshComands(
                    nameof(DostepneKonta)
                );
            }
        }

        private KontoEurohermes _wybraneKonto;
        public KontoEurohermes WybraneKonto
        {
            get => _wybraneKonto; set
            {
                // Changing the account neither logs in nor clears the lists. It only refreshes the
                // commands whose CanExecute reads WybraneKonto; the WybranoKonto command does the
                // login.
                if (Equals(_wybraneKonto, value)) return;
                _wybraneKonto = value;
                RefreshComands(
                    nameof(WybranoKonto),
                    nameof(PobierzListy),
                    nameof(DodajListReczny),
                    nameof(WybraneKonto)
                );
            }
        }

        private ObservableCollection<MetodaEksportu> _dostepneMetody;
        public ObservableCollection<MetodaEksportu> DostepneMetody
        {
            get => _dostepneMetody;
            set
            {
                if (Equals(_dostepneMetody, value))
                    return;
                _dostepneMetody = value;
                RefreshComands(nameof(DostepneMetody));
            }
        }

        private MetodaEksportu _wybranaMetoda;
        public MetodaEksportu WybranaMetoda
        {
            get => _wybranaMetoda;
            set
            {
                if (Equals(_wybranaMetoda, value))
                    return;
                _wybranaMetoda = value;
                RefreshComands(
                    nameof(DodajListReczny),
                    nameof(WybranaMetoda)
                );
            }
        }

        #endregion

        #region Komendy

        public ICommand WybranoKonto => new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);
        public bool CanWybranoKontoExecute() => (WybraneKonto != null);
        public void WybranoKontoExecute()
        {
            // Lists from the previous account are cleared before switching, so rows never appear
            // under an account they do not belong to.
            WyswietloneListy = new ObservableCollection<ListEurohermes>();
            if (WybraneKonto != null)
            {
                _api = new EurohermesApiService(WybraneKonto);
                try
                {
                    // A failed login is only reported. _api still points to the new client, so
                    // later deletes and prints use it anyway.
                    _api.Zaloguj();
                }
                catch (Exception e)
                {
                    WyswietlenieBleduService.Wyswietl(e);
                }
            }
            else
                _api = new EurohermesApiService(new KontoEurohermes());
        }

        public ICommand OtworzUstawieniaWydruku => new RelayCommand(OtworzUstawieniaWydrukuExecute, CanOtworzUstawieniaWydrukuExecute);
        public bool CanOtworzUstawieniaWydrukuExecute() => true;
        public void OtworzUstawieniaWydrukuExecute()
        {
            // The permission check runs before the dialog is built or shown.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.EurohermesUstawieniaWydruku);

            var wm = new UstawieniaWydrukuEurohermesViewModel(_bazaUstawienPlikowych);
            _windowService.ShowWindow(wm, "Eurohermes - wydruki");
            // Unsaved or cancelled dialogs leave the in-memory print settings as they were.
            if (wm.CzyZapisany)
            {
                _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuEurohermes>(UstawieniaWydrukuEurohermes.NAZWA_PLIKU);
            }
        }

        public ICommand OtowrzUstawieniaDostepu => new RelayCommand(OtowrzUstawieniaDostepuExecute, CanOtowrzUstawieniaDostepuExecute);
        public bool CanOtowrzUstawieniaDostepuExecute() => true;
        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.EurohermesUstawieniaKonta);

            var wm = new KontaEurohermesViewModel(_bazaUstawien, _messageService);
            _windowService.ShowWindow(wm, "Eurohermes - Konta");
            if (wm.CzyZapisany)
            {
                _ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaEurohermes>(RodzajUstawienia.EurohermesKonta);
                // Only the account list is rebuilt. WybraneKonto and _api keep referring to the
                // objects chosen earlier.
                DostepneKonta = new ObservableCollection<KontoEurohermes>(_ustawienia.Konta);
            }
        }

        public ICommand PobierzListy => new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);
        public bool CanPobierzListyExecute() => WybraneKonto != null;
        public void PobierzListyExecute()
        {
            WyswietloneListy = new ObservableCollection<ListEurohermes>();
            // The second flag is true only for the BezManifestu filter and the third only for
            // Wszystkie. For example, filter Wszystkie gives (false, true) and BezManifestu gives
            // (true, false). Any other stored value gives (false, false). Results are also bounded
            // by DataOd/DataDo and the selected account's Id.
            var listy = _historia.GetListy(
                 0,
                 Filtry.EurohermesWybranyFiltrPobierania == BezManifestu,
                 Filtry.EurohermesWybranyFiltrPobierania == Wszystkie,
                 DataOd,
                 DataDo,
                 WybraneKonto.Id
             );
            WyswietloneListy = listy.ToObservableCollection();
        }

        public ICommand WydrukWybranego => new RelayCommand(WydrukWybranegoExecute, CanWydrukWybranegoExecute);
        bool CanWydrukWybranegoExecute()
            => WybranyList != null;

        void WydrukWybranegoExecute()
        {
            // Wraps the single selected row so it takes the same per-label path as bulk printing.
            Drukuj(new List<ListEurohermes> { WybranyList });
        }

        public ICommand WydrukujListy => new RelayCommand(WydrukujListyExecute, () => true);
        void WydrukujListyExecute()
        {
            // Uses the checkbox state (Zaznaczony), not the row selection. With nothing checked
            // the user gets a message instead of a print.
            var l = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (l.Any())
            {
                Drukuj(l);
            }
            else
                _messageService.Show("Nie zaznaczono żadnych pozycji do wydruku", "Drukowanie LP", MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        public ICommand UsunWybrany => new RelayCommand(UsunWybranyExecute, CanUsunWybranyExecute);
        public bool CanUsunWybranyExecute() => WybranyList != null;
        public void UsunWybranyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.EurohermesUsuwanieListu);
            if (MessageBoxResult.Yes == _messageService.Show($"Czy na pewno chcesz usunąć list {WybranyList.NumerListu}?",
                    "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                // The remote delete runs first. The local history entry is removed right away only
                // if the remote call returned true. Otherwise it is removed only after a second
                // confirmation.
                var odp= _api.UsunList(WybranyList.IdEurohermes);
                if (odp)
                {
                    // The row leaves the grid only when the local delete reports success, so the
                    // grid stays in step with history.
                    if (_usuwanieListu.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                        WyswietloneListy.Remove(WybranyList);
                }
                else
                {
                    // Lets the user drop the local record even when the remote service refused the
                    // deletion.
                    if (_messageService.Show(
                        "Nie udało się usunąć listu z systemu Sky Logistic. Czy usunąć list z historia PP2?",
                        "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {

                        if (_usuwanieListu.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                            WyswietloneListy.Remove(WybranyList);
                    }
                }

            }
        }

        public ICommand DodajListReczny => new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute);
        public bool CanDodajListRecznyExecute() => WybraneKonto != null && WybranaMetoda !=null;
        public void DodajListRecznyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.EurohermesDodawanieRecznego);
            ListEurohermes l = new ListEurohermes();
            // Marks the new list as manually created, stamped with the current time and the
            // selected account.
            l.ZapiszDaneZrodla(DaneZrodla.Reczne(), DateTime.Now, WybraneKonto);



            // The method comes from the export method chosen on screen. CanDodajListRecznyExecute
            // keeps this from running while none is chosen.
            l.MetodaEksportu = WybranaMetoda.Metoda;

            // The sender is taken from the account's sender data. Recipient, address, contact and
            // parcel start as empty objects for the user to fill in, and the collection currency
            // is preset.
            l.Nadawca = WybraneKonto.DaneNadawcy;
            l.Odbiorca = new OdbiorcaEurohermes();
            l.Odbiorca.Adres = new AdresEurohermes();
            l.Odbiorca.Kontakt = new KontaktEurohermes();
            l.Paczka = new PaczkaEurohermes();
            l.WalutaPobrania = "EUR";
            l.OdrzucajNieprawidloweAdresy = true;

            // Labels are printed only when ZapiszList returns true. If it returns false, nothing
            // further happens here.
            if (EurohermesService.ZapiszList(
                    l,
                _dodanieListu,
                true,
                WybraneKonto,
                _windowService,
                _messageService,
                _slownikPaczek,
                _bazaUstawienPlikowych,
                _wyszukiwarkaKontrahentow, 
                _zapisywarkaDanychListu))
            {
                Drukuj(new List<ListEurohermes> { l });
            }
        }

        public ICommand PrzygotujManifest => new RelayCommand(PrzygotujManifestExecute, () => true);
        public void PrzygotujManifestExecute()
        {
            // Like printing, closing acts on checked rows, not on the selected row.
            var l = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (l.Any())
            {
                if (_messageService.Show($"Czy na pewno zamknąć wybrane listy ({l.Count})?",
                        "Zamykanie", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // One timestamp is captured once, so every closed list gets the same close
                    // time and date string.
                    var data = DateTime.Now;

                    foreach (var x in l)
                    {
                        // Each list is set individually to the PP_PMA status before the manifest
                        // request is raised.
                        _zmianaStatusowNaZamkniety.SetStatusZamkniecia(x.ID, StatusAplikacji.PP_PMA.ToString(), data, data.ToShortDateString());
                    }

                    var listyGenerowaniaManifestu = l.Select(x => x.ID).ToList();

                    // The manifest preparation request is queued with the IDs of all closed lists
                    // and the logged-in user's id, in one call after every status is updated.
                    _powiadomienia.DodajNowePrzygotowanieManifestu(listyGenerowaniaManifestu, AdminPrefs.Instance.GetIdZalogowanego());
                }
            }
            else
            {
                _messageService.Show("Wybierz najpierw listy do zamknięcia.", "Zamykanie", MessageBoxButton.OK,
                    MessageBoxImage.Hand);
            }
        }

        #endregion

        #region Metody prywatne

        /// <summary>
        /// Labels are fetched and printed one list at a time. A failed fetch only shows a message
        /// for that list, and the loop continues with the rest.
        /// </summary>
        private void Drukuj(List<ListEurohermes> listy)
        {
            foreach (var l in listy)
            {
                // Labels are requested by the remote order id (IdEurohermes), not by the local ID
                // or the list number.
                var odp = _api.PobierzEtykiete(l.IdEurohermes.ToString());
                if (odp.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    // The printer target and whether to send to it come from the file-based print
                    // settings. The copy path, copy mode and print program come from the global
                    // AdminPrefs.
                    Drukowanie.WydrukujEtykietePdf(
                        odp.Plik.Zawartosc,
                        odp.Plik.NumerPaczki,
                        _ustWydruku.WysylajEtykieteDoDrukarki,
                        _ustWydruku.NazwaDrukarkiEtykiet,
                        AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                        AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                        AdminPrefs.Instance.ProgramDoWydruku
                    );
                }
                else
                {
                   // The message names the list number and the remote id, then shows each returned
                   // error on its own line.
                   _messageService.Show($"Przy pobieraniu etykiety do listu: {l.NumerListu}, zamówienie: {l.IdEurohermes} wystąpiły błędy." + Environment.NewLine + Laczenie.ZlaczStringi(odp.Bledy, Environment.NewLine), "Eurohermes - Wydruk", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
        }
        #endregion
    }
}
