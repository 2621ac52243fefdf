/*
 * Drives the GLS DE courier screen: the user picks a configured account, loads its shipment lists
 * for a date range, and acts on them. The rows can be printed from stored labels, deleted (the
 * carrier API cancels the parcels first), added by hand through GlsDeExportService, or closed into
 * a manifest that is then printed. The account list and the print settings are read once in the
 * constructor and read again only when their settings windows report a save. WybraneKonto enables
 * most commands, WyswietloneListy holds the rows every action reads, and _ustWydruku supplies the
 * printer options for labels and manifests.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.GLSDE
{
    /// <summary>
    /// Filtry, DataOd, DataDo, Wszystkie, BezManifestu, PrzypiszWszystkieFiltryDat and
    /// ZmienUstawienieDatyExecute are used here but not declared in this class, so they come from
    /// ModulKurieraViewModelBase.
    /// </summary>
    public class ListyGlsDeViewModel : ModulKurieraViewModelBase
    {
        private readonly Model.PRZEWOZNIK.GLS_DE.INTERFEJSY.IHistoriaGlsDe _historiaGls;
        private readonly IHistoriaDodajList _dodanieListu;
        private readonly IUsuwanieListu _usuwanieListu;
        private readonly IHistoriaSlownikPaczek _slownikpaczek;
        private readonly ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _slownikKrajow;

        /// <summary>
        /// Not readonly because OtwurzUstawieniaDostepuExecute replaces it after the accounts
        /// window saves; DostepneKonta is rebuilt from its Konta each time.
        /// </summary>
        private Model.PRZEWOZNIK.GLS_DE.KontaGlsDe _ustawienia;
        /// <summary>
        /// Print settings read from a file rather than the profile store; Wydruk and
        /// PrzygotujManifestExecute read printer names, copy counts and send-to-printer flags from
        /// here, so it must be reloaded after the print window saves.
        /// </summary>
        private Model.PRZEWOZNIK.GLS_DE.UstawieniaWydrukuGlsDe _ustWydruku;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly Model.PRZEWOZNIK.FORMULARZ.IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private readonly IZapisywanieDanychListu _zapisywarkaDanychListu;
        private readonly ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien _bazaUstawien;
        private readonly ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly Model.HISTORIA.IHistoriaPobieraneEtykiety _zapisaneEtykiety;
        private readonly Model.HISTORIA.IHistoriaManifest _generowanieManifestu;
        private readonly IZmianaStatusuNaZamkniety _zmianaStatusu;
        private readonly IPowiadomieniaService _powiadomienia;

        public ListyGlsDeViewModel(Model.PRZEWOZNIK.GLS_DE.INTERFEJSY.IHistoriaGlsDe historia,
            IWindowService windowService,
            IMessageBoxService messageService,
            Model.PRZEWOZNIK.FORMULARZ.IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarkaDanychListu,
            ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien bazaUstawien,
            ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawienPlikowych,
            Model.COMON.FiltryAplikacji filtry,
            Model.HISTORIA.IHistoriaPobieraneEtykiety zapisaneEtykiety,
            IUsuwanieListu usuwanieListu,
            IHistoriaDodajList dodanieListu,
            IHistoriaSlownikPaczek slownikpaczek,
            ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow slownikKrajow,
            Model.HISTORIA.IHistoriaManifest generowanieManifestu,
            IZmianaStatusuNaZamkniety zmianaStatusu,
            IPowiadomieniaService powiadomienia)
        {
            _historiaGls = historia;
            _windowService = windowService;
            _messageService = messageService;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _zapisywarkaDanychListu = zapisywarkaDanychListu;
            _bazaUstawien = bazaUstawien;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _zapisaneEtykiety = zapisaneEtykiety;
            _usuwanieListu = usuwanieListu;
            _dodanieListu = dodanieListu;
            _slownikpaczek = slownikpaczek;
            _slownikKrajow = slownikKrajow;
            _generowanieManifestu = generowanieManifestu;
            _zmianaStatusu = zmianaStatusu;
            _powiadomienia = powiadomienia;

            _ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<Model.PRZEWOZNIK.GLS_DE.KontaGlsDe>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.GlsDeKonta);
            Filtry = filtry;

            _ustWydruku = _bazaUstawienPlikowych.ZPliku<Model.PRZEWOZNIK.GLS_DE.UstawieniaWydrukuGlsDe>(Model.PRZEWOZNIK.GLS_DE.UstawieniaWydrukuGlsDe.NAZWA_PLIKU);

            DostepneKonta = new ObservableCollection<Model.PRZEWOZNIK.GLS_DE.KontoGlsDe>(_ustawienia.Konta);
            // The account flagged CzyDomyslne is preselected; with no such account FirstOrDefault
            // gives null, and every command that checks WybraneKonto stays disabled until the user
            // picks one.
            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            if (WybraneKonto != null && CanWybranoKontoExecute())
                WybranoKontoExecute();

            // These two strings are the only pickup filters; PobierzListyExecute compares
            // Filtry.GlsDeWybranyFiltrPobierania against them to build its two flags.
            FiltrPobierania = new ObservableCollection<string>
            {
                Wszystkie,
                BezManifestu,
            };

            // The date filter options are filled first, then the stored choice from
            // Filtry.GlsDeWybranyFiltrDaty is applied, so that choice is set on a populated
            // filter.
            PrzypiszWszystkieFiltryDat();
            ZmienUstawienieDatyExecute(Filtry.GlsDeWybranyFiltrDaty);

            // The grid starts empty; nothing is fetched until PobierzListy runs.
            WyswietloneListy = new ObservableCollection<Model.PRZEWOZNIK.GLS_DE.WyswietlanyListGlsDe>();
        }

        private ObservableCollection<Model.PRZEWOZNIK.GLS_DE.WyswietlanyListGlsDe> _wyswietloneListy;
        public ObservableCollection<Model.PRZEWOZNIK.GLS_DE.WyswietlanyListGlsDe> WyswietloneListy
        {
            get { return _wyswietloneListy; }
            // Equals on a collection compares references, so notification fires only when a new
            // collection is assigned, which is why every reload builds a new one. Each command
            // property returns a new RelayCommand on every read, so raising their names makes
            // bindings fetch a fresh command and re-check CanExecute. Removing a row in place does
            // not pass through here.
            private set
            {
                if (Equals(_wyswietloneListy, value)) return;
                _wyswietloneListy = value;
                RaisePropertyChanged(() => WydrukZaznaczonych);
                RaisePropertyChanged(() => UsunWybrany);
                RaisePropertyChanged(() => PrzygotujManifest);
                RaisePropertyChanged(() => WyswietloneListy);
            }
        }

        private Model.PRZEWOZNIK.GLS_DE.WyswietlanyListGlsDe _wybranyList;
        public Model.PRZEWOZNIK.GLS_DE.WyswietlanyListGlsDe WybranyList
        {
            get { return _wybranyList; }
            // Selecting a row changes what WydrukWybranego and UsunWybrany allow, so both are
            // re-raised along with the property.
            set
            {
                if (Equals(_wybranyList, value)) return;
                _wybranyList = value;
                RaisePropertyChanged(() => WydrukWybranego);
                RaisePropertyChanged(() => UsunWybrany);
                RaisePropertyChanged(() => WybranyList);
            }
        }

        private ObservableCollection<Model.PRZEWOZNIK.GLS_DE.KontoGlsDe> _dostepneKonta;
        public ObservableCollection<Model.PRZEWOZNIK.GLS_DE.KontoGlsDe> DostepneKonta
        {
            get { return _dostepneKonta; }
            set
            {
                if (Equals(_dostepneKonta, value)) return;
                _dostepneKonta = value;
                RaisePropertyChanged(() => OtwurzUstawieniaDostepu);
                RaisePropertyChanged(() => DostepneKonta);
            }
        }

        private Model.PRZEWOZNIK.GLS_DE.KontoGlsDe _wybraneKonto;
        public Model.PRZEWOZNIK.GLS_DE.KontoGlsDe WybraneKonto
        {
            get { return _wybraneKonto; }
            // Nearly every command checks WybraneKonto in CanExecute, so each dependent command
            // name is raised again here to refresh its enabled state.
            set
            {
                if (Equals(_wybraneKonto, value)) return;
                _wybraneKonto = value;
                RaisePropertyChanged(() => WybranoKonto);
                RaisePropertyChanged(() => OtwurzUstawieniaDostepu);
                RaisePropertyChanged(() => PobierzListy);
                RaisePropertyChanged(() => UsunWybrany);
                RaisePropertyChanged(() => DodajListReczny);
                RaisePropertyChanged(() => PrzygotujManifest);
                RaisePropertyChanged(() => WybraneKonto);
            }
        }

        #region HISTORIA
        public ICommand WybranoKonto => new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);
        public bool CanWybranoKontoExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// Drops rows fetched for the previous account so they are never shown, printed or deleted
        /// under the new one.
        /// </summary>
        public void WybranoKontoExecute()
        {
            WyswietloneListy = new ObservableCollection<Model.PRZEWOZNIK.GLS_DE.WyswietlanyListGlsDe>();
        }
        #endregion

        public ICommand OtworzUstawieniaWydruku => new RelayCommand(OtworzUstawieniaWydrukuExecute, CanOtworzUstawieniaWydrukuExecute);
        public bool CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }

        /// <summary>
        /// The permission check runs before the window opens. The file is re-read only when the
        /// view model reports CzyZapisany, so a cancelled window keeps the old _ustWydruku.
        /// </summary>
        public void OtworzUstawieniaWydrukuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.GlsDeUstawieniaWydruku);

            var vm = new UstawieniaWydrukuGlsDeViewModel(_bazaUstawienPlikowych);
            _windowService.ShowWindow(vm, "GLS DE - wydruki");

            if (vm.CzyZapisany)
            {
                _ustWydruku = _bazaUstawienPlikowych.ZPliku<Model.PRZEWOZNIK.GLS_DE.UstawieniaWydrukuGlsDe>(Model.PRZEWOZNIK.GLS_DE.UstawieniaWydrukuGlsDe.NAZWA_PLIKU);
            }
        }

        public ICommand OtwurzUstawieniaDostepu => new RelayCommand(OtwurzUstawieniaDostepuExecute, CanOtwurzUstawieniaDostepuExecute);
        public bool CanOtwurzUstawieniaDostepuExecute()
        {
            return true;
        }

        /// <summary>
        /// After a save the account list is rebuilt and the previous choice is found again by Id.
        /// The lambda reads WybraneKonto.Id before the setter runs. If the account was removed, the
        /// lookup gives null and the account commands disable.
        /// </summary>
        public void OtwurzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.GlsDeUstawieniaKonta);

            var vm = new KontaGlsDeViewModel(_bazaUstawien, _messageService);

            _windowService.ShowWindow(vm, "GLS DE - konta");

            if (vm.CzyZapisany)
            {
                _ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<Model.PRZEWOZNIK.GLS_DE.KontaGlsDe>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.GlsDeKonta);
                DostepneKonta = new ObservableCollection<Model.PRZEWOZNIK.GLS_DE.KontoGlsDe>(_ustawienia.Konta);
                if (WybraneKonto != null)
                {
                    WybraneKonto = DostepneKonta.FirstOrDefault(x => x.Id == WybraneKonto.Id);
                }
            }
        }

        #region Pobierzlisty

        
        public ICommand PobierzListy => new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);

        private bool CanPobierzListyExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// The grid is cleared before the query so stale rows are not left if the query throws.
        /// </summary>
        private void PobierzListyExecute()
        {
            WyswietloneListy = new ObservableCollection<Model.PRZEWOZNIK.GLS_DE.WyswietlanyListGlsDe>();
            
            // The two flags come from one filter value. With BezManifestu chosen the call gets
            // (true, false), with Wszystkie it gets (false, true), and with any other value, such
            // as an unset filter, it gets (false, false). The date range and the selected
            // account's Id narrow the query.
            var lista = _historiaGls.GetListyGlsDe(
                Filtry.GlsDeWybranyFiltrPobierania == BezManifestu,
                Filtry.GlsDeWybranyFiltrPobierania == Wszystkie,
                DataOd,
                DataDo,
                WybraneKonto.Id);
            
            WyswietloneListy = lista.ToObservableCollection();
        }
        #endregion

        #region WYDRUK/////////////////////////////////////////////////////////////////////

        public ICommand WydrukWybranego => new RelayCommand(WydrukWybranegoExecute, CanWydrukWybranegoExecute);

        private bool CanWydrukWybranegoExecute()
        {
            return WybranyList != null;
        }
  
        /// <summary>
        /// A single selected row is wrapped in a one-item list so it shares the Wydruk path with
        /// checked rows.
        /// </summary>
        private void WydrukWybranegoExecute()
        {
            Wydruk(new List<Model.PRZEWOZNIK.GLS_DE.WyswietlanyListGlsDe> { WybranyList });
        }
        public ICommand WydrukZaznaczonych => new RelayCommand(WydrukZaznaczonychExecute, CanWydrukZaznaczonychExecute);

        public bool CanWydrukZaznaczonychExecute()
        {
            return true;
        }

        /// <summary>
        /// Works on the Zaznaczony checkbox flag, not the grid selection. Because CanExecute always
        /// returns true, the empty case is handled here with a message.
        /// </summary>
        public void WydrukZaznaczonychExecute()
        {
            var zaznaczone = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (!zaznaczone.Any())
            {
                _messageService.Show("Najpierw zaznacz pozycje do wydruku.", "Drukowanie LP", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            Wydruk(zaznaczone);
        }

        #endregion
        #region USUWANIE/////////////////////////////////////////////////////////////////////

        public ICommand UsunWybrany => new RelayCommand(UsunWybranyExecute, CanUsunWybranyExecute);

        public bool CanUsunWybranyExecute()
        {
            return WybranyList != null;
        }
        /// <summary>
        /// The parcels are cancelled with the carrier first, and the list is deleted from the
        /// database only if that succeeds. The row leaves the grid only when UsunList returns true.
        /// The dialog offers only Yes or No, so only No stops the delete.
        /// </summary>
        public void UsunWybranyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.GlsDeUsuniecieListu);

            var result = _messageService.Show(
                "Czy chcesz usunąć list " + WybranyList.NumerListu + "?",
                "Usuwanie",
                MessageBoxButton.YesNo,
                MessageBoxImage.Question);

            if (result == MessageBoxResult.No) return;
            try
            {
                var glsService = new External.GlsDe.GlsDeApiService(WybraneKonto);

                // Parcel numbers come from the stored record fetched by ID, not from the displayed
                // row, so every saved parcel of the list is cancelled.
                var numery = _historiaGls.GetListGlsDe(WybranyList.ID).Paczki.Select(x => x.Numer).ToList();
                glsService.Anuluj(numery);

                if (_usuwanieListu.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                {
                    WyswietloneListy.Remove(WybranyList);
                }
            }
            catch (Exception ex)
            {
                WyswietlenieBleduService.Wyswietl(ex);

                var odpowiedzUsunZBazy = _messageService.Show(
                    "Nie udało się anulować przesyłki w systemie GLS. Czy chcesz usunąć list z bazy PrineNo?",
                    "Usuwanie listu",
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question);
                if (odpowiedzUsunZBazy == MessageBoxResult.Yes)
                {
                    // This second delete attempt is outside any try, so an exception here is not
                    // caught in this method.
                    if (_usuwanieListu.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                    {
                        WyswietloneListy.Remove(WybranyList);
                    }
                }
            }
        }
        #endregion
        #region DODAJ LIST RECZNIE/////////////////////////////////////////////////////////////////////

        public ICommand DodajListReczny => new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute);

        public bool CanDodajListRecznyExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// Builds a blank list from manual source data, stamps it with the selected account,
        /// today's send date, the customer number and recipient country DE. The alternative sender
        /// address is filled only when the account enables it. GlsDeExportService then takes over
        /// with the current print settings.
        /// </summary>
        public void DodajListRecznyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.GlsDeDodanieRecznego);

            var dane = DaneZrodla.Reczne();

            var list = new Model.PRZEWOZNIK.GLS_DE.ListGlsDe();
            list.ZapiszDaneZrodla(dane, DateTime.Now, WybraneKonto);

            list.MetodaEksportu = MetodaEksportuEnum.GlsDe;
            list.DataNadania = DateTime.Today;
            if (WybraneKonto.CzyAlternatywnyAdresNadawcy)
                list.NadawcaAlternatywny = WybraneKonto.AdresNadawcy;
            list.NumerKlienta = WybraneKonto.NumerKlienta;
            list.Odbiorca.KodKraju = "DE";

            var glsExportService = new GlsDeExportService(
                _dodanieListu,
                _slownikpaczek,
                _slownikKrajow,
                _windowService,
                _messageService,
                _bazaUstawienPlikowych,
                _wyszukiwarkaKontrahentow,
                _zapisywarkaDanychListu);

            glsExportService.ZapiszList(list, true, WybraneKonto, MetodaEksportuEnum.GlsDe, _ustWydruku);
        }
        #endregion
        #region MANIFEST

        public ICommand PrzygotujManifest => new RelayCommand(PrzygotujManifestExecute, CanPrzygotujManifestExecute);
        public bool CanPrzygotujManifestExecute()
        {
            return WybraneKonto != null;
        }

        public void PrzygotujManifestExecute()
        {
            // Manifests cover only the checked rows; with none checked the user is told and
            // nothing is numbered, saved or printed.
            var zaznaczone = WyswietloneListy.Where(x => x.Zaznaczony).ToList();

            if (!zaznaczone.Any())
            {
                _messageService.Show("Zaznacz pozycje które mają znaleźć się na manifeście.",
                    "Generowanie Manifestu", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // Upcasts the rows to IPozycjaZestawienia, the item type the summary generator takes;
            // this relies on WyswietlanyListGlsDe implementing that interface.
            var lista = zaznaczone.ToList<IPozycjaZestawienia>();

            // The next summary number is taken before generation, so a failure later in this
            // method still has already asked the history for a number.
            var iloscZestawien = _generowanieManifestu.GenerujKolejnyNumerZestawienia();

            var zestawienie = string.Empty;
            // One timestamp is shared by every row's closing data and its status change, so all
            // lists in one manifest carry the same closing time.
            var dataZamkniecia = DateTime.Now;
            // Returns the path of the generated summary file for printing and sets zestawienie
            // through the out parameter; that value is then written into each row as its closing
            // reference.
            var sciezkaZestawienia = Model.WYDRUKI.ZestawienieService.Generuj(lista, iloscZestawien, out zestawienie, WybraneKonto.Login,
                string.Empty, "DorvaTor2", Model.COMON.Serializacja.GetKatalogAplikacji(MiejsceZapisu.Wydruki));

            foreach (var item in zaznaczone)
            {
                // SetZamkniecie runs before the status update because that update reads
                // item.NumerZamkniecia from the same item.
                item.SetZamkniecie(zestawienie, dataZamkniecia);
                _zmianaStatusu.SetStatusZamkniecia(item.ID, StatusAplikacji.PP_PMA.ToString(), dataZamkniecia, item.NumerZamkniecia);
            }

            var idki = zaznaczone.Select(x => x.ID).ToList();
            // A single notification lists the IDs of all closed lists together with the logged-in
            // user's id.
            _powiadomienia.DodajNowePrzygotowanieManifestu(idki, AdminPrefs.Instance.GetIdZalogowanego());

            // Printing comes last, after all rows are closed and recorded; the DPP printer, copy
            // count and send flag all come from _ustWydruku.
            Model.WYDRUKI.Drukowanie.WydrukujDpp(sciezkaZestawienia, 
                _ustWydruku.WysylajDppDoDrukarki, 
                _ustWydruku.NazwaDrukarkiDpp, 
                _ustWydruku.LiczbaKopiiDpp,
                AdminPrefs.Instance.ProgramDoWydruku);
        }
        #endregion

        #region Komendy wydruku

        /// <summary>
        /// Labels are looked up by list IDs among labels already saved in the program's database,
        /// and no new labels are requested. A null or empty result shows a message and stops.
        /// Otherwise each stored PDF is printed in turn with the label printer settings, and
        /// AdminPrefs decides where and how a copy is saved.
        /// </summary>
        private void Wydruk(List<Model.PRZEWOZNIK.GLS_DE.WyswietlanyListGlsDe> listaDoWydruku)
        {
            var idki = listaDoWydruku.Select(x => x.ID).ToList();
            var etykiety = _zapisaneEtykiety.PobierzEtykietyDlaListow(idki);
            if (etykiety == null || !etykiety.Any())
            {
                _messageService.Show("Dla podanych listów nie znaleziono zapisanych etykiet w bazie programu", "Wydruk etykiet", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            foreach (var etyk in etykiety)
            {
                Model.WYDRUKI.Drukowanie.WydrukujEtykietePdf(
                    etyk.Zawartosc,
                    etyk.Nazwa,
                    _ustWydruku.WysylajEtykieteDoDrukarki,
                    _ustWydruku.NazwaDrukarkiEtykiet,
                    AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                    AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                    AdminPrefs.Instance.ProgramDoWydruku);
            }
        }

        #endregion

    }
}
