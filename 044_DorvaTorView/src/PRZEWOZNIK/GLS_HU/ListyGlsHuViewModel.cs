using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.GLS_HU
{
    /// <summary>
    /// One list screen for GLS HU, RO and SK; the country passed in picks the settings, filters and
    /// grid layout. Lists are read for the default account of the country.
    /// </summary>
    public class ListyGlsHuViewModel : ModulKurieraViewModelBase
    {
        private readonly IHistoriaGlsHu _historiaGls;
        private readonly Model.HISTORIA.IHistoriaPobieraneEtykiety _zapisaneEtykiety;
        private readonly Model.HISTORIA.IHistoriaManifest _generowanieManifestu;
        private readonly IZmianaStatusuNaZamkniety _zmianaStatusu;
        private readonly KrajGlsHu _kraj;
        private readonly KrajeGlsHuRoznice _roznice;
        private readonly FiltryGlsHu _filtryKraju;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly IHistoriaDodajList _dodanieListu;
        private UstawieniaWydrukuGlsHuBase _ustWydruku;
        private KontoGlsHu _konto;

        public ListyGlsHuViewModel(IHistoriaGlsHu historia,
            FiltryAplikacji filtry,
            IWindowService windowService,
            IMessageBoxService messageService,
            Model.PRZEWOZNIK.FORMULARZ.IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarkaDanychListu,
            IPowiadomieniaService powiadomienia,
            IWyborOpakowan wyborOpakowan,
            ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawienPlikowych,
            ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien bazaUstawien,
            Model.HISTORIA.IHistoriaPobieraneEtykiety zapisaneEtykiety,
            IHistoriaDodajList dodanieListu,
            IHistoriaSlownikPaczek slownikPaczek,
            KrajGlsHu kraj,
            IZmianaStatusuNaZamkniety zmianaStatusu,
            ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow slownikKrajow,
            Model.HISTORIA.IHistoriaManifest generowanieManifestu)
            : base(messageService, windowService, slownikPaczek, wyszukiwarkaKontrahentow, zapisywarkaDanychListu, powiadomienia, bazaUstawien, slownikKrajow)
        {
            _historiaGls = historia;
            _zapisaneEtykiety = zapisaneEtykiety;
            _generowanieManifestu = generowanieManifestu;
            _zmianaStatusu = zmianaStatusu;
            _wyborOpakowan = wyborOpakowan;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _dodanieListu = dodanieListu;
            _kraj = kraj;
            _roznice = new KrajeGlsHuRoznice(kraj, bazaUstawienPlikowych);
            Filtry = filtry;
            _filtryKraju = new FiltryGlsHu(filtry, kraj);
            LayoutZestawienia = _roznice.GetLayoutZestawienia();
            WyswietloneListy = new ObservableCollection<WyswietlanyListGlsHu>();
            OdswiezCommandExecute();
        }

        /// <summary>
        /// File name under which the grid layout of this country is saved.
        /// </summary>
        public string LayoutZestawienia { get; }

        private ObservableCollection<WyswietlanyListGlsHu> _wyswietloneListy;
        public ObservableCollection<WyswietlanyListGlsHu> WyswietloneListy
        {
            get { return _wyswietloneListy; }
            private set
            {
                if (Equals(_wyswietloneListy, value)) return;
                _wyswietloneListy = value;
                RaisePropertyChanged(() => WyswietloneListy);
                Generator = new GeneratorListowGlsHu(value.Any());
            }
        }

        private WyswietlanyListGlsHu _selectedGridRow;
        public WyswietlanyListGlsHu SelectedGridRow
        {
            get { return _selectedGridRow; }
            set
            {
                if (Equals(_selectedGridRow, value)) return;
                _selectedGridRow = value;
                RaisePropertyChanged(() => SelectedGridRow);
            }
        }

        private bool _pokazUstawienia;
        public bool PokazUstawienia
        {
            get { return _pokazUstawienia; }
            set
            {
                if (_pokazUstawienia == value) return;
                _pokazUstawienia = value;
                RaisePropertyChanged(() => PokazUstawienia);
                RaisePropertyChanged(() => PokazUstawieniaVisibility);
                RaisePropertyChanged(() => StretchOrLeft);
            }
        }
        /// <summary>
        /// Shows or hides the settings panel.
        /// </summary>
        public ICommand PokazUstawieniaCommand => new RelayCommand(() => PokazUstawienia = !PokazUstawienia);

        public Visibility PokazUstawieniaVisibility => PokazUstawienia ? Visibility.Visible : Visibility.Collapsed;
        public HorizontalAlignment StretchOrLeft => PokazUstawienia ? HorizontalAlignment.Stretch : HorizontalAlignment.Left;

        /// <summary>
        /// The grid's columns that the user may show or hide ("Widoczność kolumn"), filled by the view from its grid.
        /// </summary>
        public ObservableCollection<AtrybutKolumnyGlsHu> Atrybuty { get; } = new ObservableCollection<AtrybutKolumnyGlsHu>();

        /// <summary>
        /// Names the shown columns: asks for each its header, offering the current one; a prompt closed without saving
        /// keeps it.
        /// </summary>
        public ICommand NazwijCommand => new RelayCommand(NazwijCommandExecute);
        private void NazwijCommandExecute()
        {
            var widoczne = Atrybuty.Where(x => x.Widzialny).ToList();
            if (!widoczne.Any())
            {
                MessageService.ShowInformation("Zaznacz w widoczności kolumn te, którym chcesz nadać nazwy.", "Nazwy kolumn");
                return;
            }
            foreach (var atrybut in widoczne)
            {
                var okno = new OknoZapytaniaOWartoscViewModel($"Nazwa kolumny „{atrybut.Header}”", atrybut.Header, string.Empty);
                WindowService.ShowWindow(okno, "Nazwa kolumny");
                if (okno.CzyZapisany)
                    atrybut.Header = okno.Wartosc;
            }
        }

        private GeneratorListowGlsHu _generator;
        public GeneratorListowGlsHu Generator
        {
            get { return _generator; }
            private set
            {
                _generator = value;
                RaisePropertyChanged(() => Generator);
            }
        }

        /// <summary>
        /// Saves a list entered by hand: the GLS form opens for a new list of the screen's country.
        /// </summary>
        public ICommand SaveCommandDefault => new RelayCommandZOpisem("Zapisz list ręczny", ZapiszListRecznyExecute);

        /// <summary>
        /// Offered while lists of the program are on the screen: the list entered by hand.
        /// </summary>
        public List<ICommand> SaveCommandForPP2 => new List<ICommand> { SaveCommandDefault };

        private void ZapiszListRecznyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(_roznice.UprawnieniaListReczny);
            var list = new ListGlsHu { MetodaEksportu = _roznice.MetodaEksportu, WalutaPobrania = _roznice.GetWaluta(), LiczbaPaczek = 1 };
            list.Odbiorca.KodKraju = _roznice.GetKodKraju();
            list.ZapiszDaneRecznego(_konto);
            ZapiszList(list);
        }

        /// <summary>
        /// Opens the list in the GLS form and saves what the user saves there as the export service does (sent, stored
        /// with its label), then reloads the lists.
        /// </summary>
        private void ZapiszList(ListGlsHu list)
        {
            if (_konto == null)
            {
                MessageService.ShowError("Brak konta GLS - dodaj konto w ustawieniach.", "Zapis listu");
                return;
            }
            var eksport = new GlsHuEksportService(_konto, ZapisywarkaDanychListu, _wyborOpakowan, BazaUstawien, _bazaUstawienPlikowych,
                MessageService, WindowService, _dodanieListu, SlownikPaczek, WyszukiwarkaKontrahentow, SlownikKrajow, _ustWydruku);
            if (eksport.ZapiszList(list, true))
                RefreshCommandExecute();
        }

        private bool _czyZaznaczoneWszystkie;
        public bool CzyZaznaczoneWszystkie
        {
            get { return _czyZaznaczoneWszystkie; }
            private set
            {
                if (_czyZaznaczoneWszystkie == value) return;
                _czyZaznaczoneWszystkie = value;
                RaisePropertyChanged(() => CzyZaznaczoneWszystkie);
            }
        }

        /// <summary>
        /// Flips the select-all state and applies it to every row on the list.
        /// </summary>
        public ICommand CheckedGridRowCommand => new RelayCommand(() =>
        {
            CzyZaznaczoneWszystkie = !CzyZaznaczoneWszystkie;
            foreach (var list in WyswietloneListy)
                list.Zaznaczony = CzyZaznaczoneWszystkie;
        });

        /// <summary>
        /// Starts over: re-reads the account and print settings and the date filter, then loads the lists.
        /// </summary>
        public ICommand OdswiezCommand => new RelayCommand(OdswiezCommandExecute);
        private void OdswiezCommandExecute()
        {
            var konta = BazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaGlsHu>(_roznice.UstawieniaKont);
            _konto = konta?.Konta?.FirstOrDefault(x => x.CzyDomyslne) ?? konta?.Konta?.FirstOrDefault();
            _ustWydruku = _roznice.GetUstawieniaWydruku();
            ZmienUstawienieDatyExecute(_filtryKraju.FiltrDaty);
            RefreshCommandExecute();
        }

        /// <summary>
        /// Reloads the lists of the account for the current dates and download filter.
        /// </summary>
        public ICommand RefreshCommand => new RelayCommand(RefreshCommandExecute);
        private void RefreshCommandExecute()
        {
            CzyZaznaczoneWszystkie = false;
            if (_konto == null)
            {
                WyswietloneListy = new ObservableCollection<WyswietlanyListGlsHu>();
                return;
            }
            // the history writes the account's id as an upper-case GUID without dashes
            WyswietloneListy = _historiaGls.GetListyGlsHu(_kraj, _filtryKraju.FiltrPobierania == BezManifestu, DataOd, DataDo, new Guid(_konto.Id).ToString("N").ToUpper()).ToObservableCollection();
        }

        /// <summary>
        /// Prints the saved labels of the checked lists, or of the selected one when none is checked.
        /// </summary>
        public ICommand Print => new RelayCommand(PrintExecute);
        private void PrintExecute()
        {
            var idki = WybraneDoOperacji().Select(x => x.ID).ToList();
            var etykiety = idki.Any() ? _zapisaneEtykiety.PobierzEtykietyDlaListow(idki) : null;
            if (etykiety == null || !etykiety.Any())
            {
                MessageService.Show("Dla podanych listów nie znaleziono zapisanych etykiet w bazie programu", "Wydruk etykiet", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            foreach (var etyk in etykiety)
            {
                Model.WYDRUKI.Drukowanie.WydrukujEtykietePdf(etyk.Zawartosc, etyk.Nazwa, _ustWydruku.WysylajEtykieteDoDrukarki, _ustWydruku.NazwaDrukarkiEtykiet,
                    AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
            }
        }

        /// <summary>
        /// Builds and prints the dispatch statement (manifest) of the checked lists and marks them closed.
        /// </summary>
        public ICommand PrintComestiationCommand => new RelayCommand(PrintComestiationCommandExecute);
        private void PrintComestiationCommandExecute()
        {
            var zaznaczone = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (!zaznaczone.Any() || _konto == null)
            {
                MessageService.Show("Zaznacz pozycje które mają znaleźć się na zestawieniu.", "Generowanie zestawienia", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            string zestawienie;
            var dataZamkniecia = DateTime.Now;
            var sciezkaZestawienia = Model.WYDRUKI.ZestawienieService.Generuj(zaznaczone.ToList<ModelSTD.INTERFEJSY.IPozycjaZestawienia>(), _generowanieManifestu.GenerujKolejnyNumerZestawienia(),
                out zestawienie, _konto.Login, string.Empty, "DorvaTor2", Serializacja.GetKatalogAplikacji(MiejsceZapisu.Wydruki));
            foreach (var item in zaznaczone)
            {
                item.SetZamkniecie(zestawienie, dataZamkniecia);
                _zmianaStatusu.SetStatusZamkniecia(item.ID, StatusAplikacji.PP_PMA.ToString(), dataZamkniecia, item.NumerZamkniecia);
            }
            Powiadomienia.DodajNowePrzygotowanieManifestu(zaznaczone.Select(x => x.ID).ToList(), AdminPrefs.Instance.GetIdZalogowanego());
            Model.WYDRUKI.Drukowanie.WydrukujDpp(sciezkaZestawienia, _ustWydruku.WysylajDppDoDrukarki, _ustWydruku.NazwaDrukarkiDpp, _ustWydruku.LiczbaKopiiDpp,
                AdminPrefs.Instance.ProgramDoWydruku);
        }

        private List<WyswietlanyListGlsHu> WybraneDoOperacji()
        {
            var zaznaczone = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (!zaznaczone.Any() && SelectedGridRow != null)
                zaznaczone.Add(SelectedGridRow);
            return zaznaczone;
        }
    }
}
