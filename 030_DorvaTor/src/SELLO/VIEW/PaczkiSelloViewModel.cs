/*
 * Holds the filter, selection and settings state behind a WPF panel that lists Sello packages, and
 * connects it to the services passed to the constructor. The full constructor first calls
 * Inicjalizacja so every bound collection exists. It then stores the services, reads the import,
 * export, completion and language settings, and fills the date-filter and record-limit lists. Next
 * it tests the Sello connection and loads the supplier list, and finally swaps the saved export
 * method for the matching instance from DostepneMetodyEksportu. Most setters return early on an
 * unchanged value; otherwise they raise change notifications for a group of command properties
 * before their own, so bound controls re-read those commands.
 */
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.MAGAZYN;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SELLO.ENUMS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.KONWERTERY;
using DorvaTor.View.PRZEWOZNIK;
using DorvaTor.View.UPRAWNIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SELLO.VIEW
{
    public partial class PaczkiSelloViewModel : PanelBaseViewModel
    {
        #region Pola
        private Model.HISTORIA.Historia _historia;
        private DorvaTor.Model.Baza.BazaDanychPP _historiaCore;
        /// <summary>
        /// Not injected: the constructor builds it from the Sello connection configuration read at
        /// that moment, and uses it to test the connection and fetch suppliers.
        /// </summary>
        private SelloService _sello;
        private UstawieniaImportuZSello _set;
        private KonfiguracjaMetod _konfiguracjaMetod;
        private UstawieniaEksportuSello _ustawieniaEksportu;
        private UstawieniaKompletacjiSello _setKompletacja;
        private UstawieniaEksportuZSelloPoTowarze _eksportPoTowarze;
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private IBazaUstawien _bazaUstawien;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private List<SposobDostawyAllegroSello> _mapowanieSposobowDostawyAllegro;
        private List<SystemZewnetrznySello> _systemyZewnetrzne;
        private IPowiadomieniaService _powiadomienia;
        private EksportService _eksportService;
        private PobieranieListyMagazynowej _pobieranieListyMagazynowej;
        /// <summary>
        /// Both document id lists start empty in Inicjalizacja, so after either constructor they
        /// are never null.
        /// </summary>
        private List<int> _idDokumentowWstepnych;
        private List<int> _idDokumentowKoncowych;
        private IKontrolaUprawnieniaUzytkownikaView _kontrolaUzytkownika;
        private MapowanieRodzajuOpakowaniaService _mapowanierodzajuPaczek;
        /// <summary>
        /// Built in the constructor from the profile's language-source setting for sub-packages.
        /// </summary>
        private DanePodpaczekWgDefinicjiSello _definicjePaczek;
        #endregion

        #region Pola filtracji
        /// <summary>
        /// Display texts for the date-filter list. ZAKRES_DAT is also matched against the selected
        /// filter to decide whether the date-range fields show, so changing its text changes that
        /// check. OD_7_DNI is the default when no filter is saved.
        /// </summary>
        private const string DZISIAJ = "Z dzisiaj";
        private const string OD_WCZORAJ = "Od wczoraj";
        private const string OD_3_DNI = "W ciągu 3 dni";
        private const string OD_7_DNI = "W ciągu 7 dni";
        private const string OD_30_DNI = "W ciągu 30 dni";
        private const string OD_60_DNI = "W ciagu 60 dni";
        private const string WSZYSTKIE = "Wszystkie";
        private const string ZAKRES_DAT = "Zakres dat";

        /// <summary>
        /// Record-limit options. FiltryLiczbyRekordow puts an empty string before them, and
        /// MAX_Wszystkie has the same text as WSZYSTKIE.
        /// </summary>
        public const string MAX_10 = "10";
        public const string MAX_20 = "20";
        public const string MAX_30 = "30";
        public const string MAX_50 = "50";
        public const string MAX_100 = "100";
        public const string MAX_200 = "200";
        public const string MAX_Wszystkie = "Wszystkie";

        private DateTime dataOd;
        public DateTime DataOd
        {
            get => dataOd;
            set
            {
                // DateTime.Equals compares ticks, so a change of time of day alone still counts as
                // a change and raises all the notifications below.
                if (DateTime.Equals(dataOd, value)) return;
                dataOd = value;
                // The notifications for these commands come before DataOd's own, so bindings
                // re-read each command property after the new date is stored.
                OnPropertyChanged(() => PobierzPaczki);
                OnPropertyChanged(() => PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl);
                OnPropertyChanged(() => PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl);
                OnPropertyChanged(() => PobierzInformacjeONosnikuDokKoncowyWyswietl);
                OnPropertyChanged(() => EksportPaczkiPoSymbolu);
                OnPropertyChanged(() => EksportujPaczkiZListyWysylkowej);
                OnPropertyChanged(() => UruchomKompletacjeZeSkanuSymbolu);
                OnPropertyChanged(() => UruchomKompletacjeZeSkanuNrListu);
                OnPropertyChanged(() => PrzygotujListPoSymboluTowaru);
                OnPropertyChanged(() => DataOd);
            }
        }

        private DateTime dataDo;
        public DateTime DataDo
        {
            get => dataDo;
            set
            {
                if (DateTime.Equals(dataDo, value)) return;
                dataDo = value;
                OnPropertyChanged(() => PobierzPaczki);
                OnPropertyChanged(() => PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl);
                OnPropertyChanged(() => PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl);
                OnPropertyChanged(() => PobierzInformacjeONosnikuDokKoncowyWyswietl);
                OnPropertyChanged(() => EksportPaczkiPoSymbolu);
                OnPropertyChanged(() => EksportujPaczkiZListyWysylkowej);
                OnPropertyChanged(() => UruchomKompletacjeZeSkanuSymbolu);
                OnPropertyChanged(() => UruchomKompletacjeZeSkanuNrListu);
                OnPropertyChanged(() => PrzygotujListPoSymboluTowaru);
                OnPropertyChanged(() => DataDo);
            }
        }

        /// <summary>
        /// True only while the selected date filter equals ZAKRES_DAT;
        /// ZmienWidocznoscFiltraDatyExecute sets it.
        /// </summary>
        private bool widocznoscZakresDat;
        public bool WidocznoscZakresDat
        { 
            get => widocznoscZakresDat;
            set
            {
                if (widocznoscZakresDat == value) return;
                widocznoscZakresDat = value;
                OnPropertyChanged(() => WidocznoscZakresDat);
            }
        }

        /// <summary>
        /// Each read returns a new RelayCommand that can always run; the FiltryAplikacji setter
        /// raises a change for this property when the filter object is replaced.
        /// </summary>
        public ICommand ZmienWidocznoscFiltraDaty => new RelayCommand(ZmienWidocznoscFiltraDatyExecute, () => true);

        public void ZmienWidocznoscFiltraDatyExecute()
        {
            // Exact string comparison with ==, so a null or empty selection gives false. Example:
            // selecting "Zakres dat" shows the range, while "W ciągu 7 dni" hides it.
            WidocznoscZakresDat = FiltryAplikacji.SelloWybranyFiltrDaty == ZAKRES_DAT;
        }

        /// <summary>
        /// The constructor fills this with the names of RodzajDatyDlaPaczki, which Enum.GetNames
        /// returns in order of their underlying values.
        /// </summary>
        private ObservableCollection<string> rodzajeDat;
        public ObservableCollection<string> RodzajeDat
        {
            get => rodzajeDat;
            set
            {
                // Equals(object, object) compares by reference unless the type overrides it, so
                // assigning a new collection with the same items still notifies, while Add on the
                // current instance does not reach this setter.
                if (Equals(rodzajeDat, value)) return;
                rodzajeDat = value;
                OnPropertyChanged(() => RodzajeDat);
            }
        }

        private ObservableCollection<string> filtryDaty;
        public ObservableCollection<string> FiltryDaty
        {
            get => filtryDaty;
            set
            {
                if (Equals(filtryDaty, value)) return;
                filtryDaty = value;
                OnPropertyChanged(() => FiltryDaty);
            }
        }

        private ObservableCollection<string> filtryLiczbyRekordow;
        public ObservableCollection<string> FiltryLiczbyRekordow
        {
            get => filtryLiczbyRekordow;
            set
            {
                if (Equals(filtryLiczbyRekordow, value)) return;
                filtryLiczbyRekordow = value;
                OnPropertyChanged(() => FiltryLiczbyRekordow);
            }
        }

        /// <summary>
        /// Shared filter object. The constructor writes the default date filter, the matched export
        /// method and the version flag into it, and the caller holding the same reference sees
        /// these writes.
        /// </summary>
        private FiltryAplikacji filtryAplikacji;

        public FiltryAplikacji FiltryAplikacji
        {
            get => filtryAplikacji;
            set
            {
                if (Equals(filtryAplikacji, value)) return;
                filtryAplikacji = value;
                // Replacing the whole filter object raises a wider set of notifications than the
                // date or text setters, including export-of-selected, batch label and completion
                // commands.
                OnPropertyChanged(() => ZmienWidocznoscFiltraDaty);
                OnPropertyChanged(() => WyswietlListeSposobowWysylki);
                OnPropertyChanged(() => PobierzPaczki);
                OnPropertyChanged(() => PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl);
                OnPropertyChanged(() => PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl);
                OnPropertyChanged(() => PobierzInformacjeONosnikuDokKoncowyWyswietl);
                OnPropertyChanged(() => EksportPaczkiPoSymbolu);
                OnPropertyChanged(() => EksportujPaczkiZListyWysylkowej);
                OnPropertyChanged(() => EksportWybranego);
                OnPropertyChanged(() => EksportWybranegoEdycja);
                OnPropertyChanged(() => PrzygotujListyZbiorczo);
                OnPropertyChanged(() => UruchomKompletacjeZeSkanuSymbolu);
                OnPropertyChanged(() => UruchomKompletacjeZeSkanuNrListu);
                OnPropertyChanged(() => UruchomKompletacje);
                OnPropertyChanged(() => PrzygotujListPoSymboluTowaru);
                OnPropertyChanged(() => FiltryAplikacji);
            }
        }
        #endregion

        #region Zaladowane paczki
        /// <summary>
        /// Starts as an empty collection. Only replacing the instance runs this setter; adding or
        /// removing items does not raise these command notifications.
        /// </summary>
        private ObservableCollection<RekordPaczkiSello> wyswietlanePaczki;
        public ObservableCollection<RekordPaczkiSello> WyswietlanePaczki
        {
            get => wyswietlanePaczki;
            set
            {
                if (Equals(wyswietlanePaczki, value)) return;
                wyswietlanePaczki = value;
                OnPropertyChanged(() => PobierzPaczki);
                OnPropertyChanged(() => PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl);
                OnPropertyChanged(() => PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl);
                OnPropertyChanged(() => PobierzInformacjeONosnikuDokKoncowyWyswietl);
                OnPropertyChanged(() => EksportPaczkiPoSymbolu);
                OnPropertyChanged(() => EksportujPaczkiZListyWysylkowej);
                OnPropertyChanged(() => PrzygotujListyZbiorczo);
                OnPropertyChanged(() => UruchomKompletacjeZeSkanuSymbolu);
                OnPropertyChanged(() => UruchomKompletacjeZeSkanuNrListu);
                OnPropertyChanged(() => PrzygotujListPoSymboluTowaru);
                OnPropertyChanged(() => UzupelnijPowiazaniaZbiorczo);
                OnPropertyChanged(() => WyswietlanePaczki);
            }
        }
        #endregion

        /// <summary>
        /// Raises the widest set of notifications, because the per-package export, reprint,
        /// document and link commands also depend on the selected record.
        /// </summary>
        private RekordPaczkiSello wybranaPaczka;
        public RekordPaczkiSello WybranaPaczka
        {
            get => wybranaPaczka;
            set
            {
                if (Equals(wybranaPaczka, value)) return;
                wybranaPaczka = value;
                // A null selection is stored and notified like any other value; nothing here
                // rejects it.
                OnPropertyChanged(() => PobierzPaczki);
                OnPropertyChanged(() => PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl);
                OnPropertyChanged(() => PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl);
                OnPropertyChanged(() => PobierzInformacjeONosnikuDokKoncowyWyswietl);
                OnPropertyChanged(() => EksportPaczkiPoSymbolu);
                OnPropertyChanged(() => EksportujPaczkiZListyWysylkowej);
                OnPropertyChanged(() => EksportWybranegoDoPrzesylkaBiznesowa);
                OnPropertyChanged(() => EksportWybranegoDoPrzesylkaBiznesowaEdycja);
                OnPropertyChanged(() => EksportWybranegoDoPrzesylkaPoleconaPrioEdycja);
                OnPropertyChanged(() => EksportWybranegoDoPrzesylkaPoleconaPrio);
                OnPropertyChanged(() => EksportWybranegoDoPrzesylkaPoleconaEko);
                OnPropertyChanged(() => EksportWybranegoDoPrzesylkaPoleconaEkoEdycja);
                OnPropertyChanged(() => EksportWybranegoDoValrovia);
                OnPropertyChanged(() => EksportWybranegoDoValroviaEdycja);
                OnPropertyChanged(() => EksportWybranego);
                OnPropertyChanged(() => EksportWybranegoEdycja);
                OnPropertyChanged(() => PonownyWydrukListu);
                OnPropertyChanged(() => WykonajKrokiPoEksporcieDlaWybranego);
                OnPropertyChanged(() => PrzekazNumeryDoAllegro);
                OnPropertyChanged(() => DrukujDokumentKoncowyZSubiekta);
                OnPropertyChanged(() => OtworzDokumentKoncowyZSubiekta);
                OnPropertyChanged(() => UruchomKompletacjeZeSkanuSymbolu);
                OnPropertyChanged(() => UruchomKompletacjeZeSkanuNrListu);
                OnPropertyChanged(() => UruchomKompletacje);
                OnPropertyChanged(() => PrzygotujListPoSymboluTowaru);
                OnPropertyChanged(() => UzupelnijPowiazaniaDlaWybranego);
                OnPropertyChanged(() => WybranaPaczka);
            }
        }

        /// <summary>
        /// Inicjalizacja sets a default instance. The full constructor then replaces it with the
        /// one read from file WidocznoscPolSello.NAZWA_PLIKU.
        /// </summary>
        private WidocznoscPolSello ustawieniaWidocznosci;
        public WidocznoscPolSello UstawieniaWidocznosci
        {
            get => ustawieniaWidocznosci;
            set
            {
                if (Equals(ustawieniaWidocznosci, value)) return;
                ustawieniaWidocznosci = value;
                OnPropertyChanged(() => OtworzKonfiguracjeUstawienWidocznosci);
                OnPropertyChanged(() => UstawieniaWidocznosci);
            }
        }

        private string nickKupujacego;
        public string NickKupujacego
        {
            get => nickKupujacego;
            set
            {
                // The ordinal comparison is case-sensitive, and null differs from an empty string,
                // so either change raises notifications.
                if (string.Equals(nickKupujacego, value, StringComparison.Ordinal)) return;
                nickKupujacego = value;
                OnPropertyChanged(() => PobierzPaczki);
                OnPropertyChanged(() => PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl);
                OnPropertyChanged(() => PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl);
                OnPropertyChanged(() => PobierzInformacjeONosnikuDokKoncowyWyswietl);
                OnPropertyChanged(() => EksportPaczkiPoSymbolu);
                OnPropertyChanged(() => EksportujPaczkiZListyWysylkowej);
                OnPropertyChanged(() => UruchomKompletacjeZeSkanuSymbolu);
                OnPropertyChanged(() => UruchomKompletacjeZeSkanuNrListu);
                OnPropertyChanged(() => PrzygotujListPoSymboluTowaru);
                OnPropertyChanged(() => NickKupujacego);
            }
        }

        private string symbolPaczki;
        public string SymbolPaczki
        {
            get => symbolPaczki;
            set
            {
                if (string.Equals(symbolPaczki, value, StringComparison.Ordinal)) return;
                symbolPaczki = value;
                OnPropertyChanged(() => PobierzPaczki);
                OnPropertyChanged(() => PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl);
                OnPropertyChanged(() => PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl);
                OnPropertyChanged(() => PobierzInformacjeONosnikuDokKoncowyWyswietl);
                OnPropertyChanged(() => EksportPaczkiPoSymbolu);
                OnPropertyChanged(() => EksportujPaczkiZListyWysylkowej);
                OnPropertyChanged(() => UruchomKompletacjeZeSkanuSymbolu);
                OnPropertyChanged(() => UruchomKompletacjeZeSkanuNrListu);
                OnPropertyChanged(() => PrzygotujListPoSymboluTowaru);
                OnPropertyChanged(() => SymbolPaczki);
            }
        }

        private string symbolListyWysylkowej;
        public string SymbolListyWysylkowej
        { 
            get => symbolListyWysylkowej;
            set
            {
                if (string.Equals(symbolListyWysylkowej, value, StringComparison.Ordinal)) return;
                symbolListyWysylkowej = value;
                OnPropertyChanged(() => PobierzPaczki);
                OnPropertyChanged(() => PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl);
                OnPropertyChanged(() => PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl);
                OnPropertyChanged(() => PobierzInformacjeONosnikuDokKoncowyWyswietl);
                OnPropertyChanged(() => EksportPaczkiPoSymbolu);
                OnPropertyChanged(() => EksportujPaczkiZListyWysylkowej);
                OnPropertyChanged(() => UruchomKompletacjeZeSkanuSymbolu);
                OnPropertyChanged(() => UruchomKompletacjeZeSkanuNrListu);
                OnPropertyChanged(() => PrzygotujListPoSymboluTowaru);
                OnPropertyChanged(() => SymbolListyWysylkowej);
            }
        }

        /// <summary>
        /// Runs only Inicjalizacja, so every service and settings field stays null and only members
        /// that do not touch them can be used.
        /// </summary>
        public PaczkiSelloViewModel()
        {
            Inicjalizacja();
        }

        public PaczkiSelloViewModel
            (
            Model.HISTORIA.Historia historia,
            FiltryAplikacji filtry,
            KonfiguracjaMetod metody,
            IBazaUstawienPlikowych bazaUstawienPlikow,
            IWindowService windowService,
            IMessageBoxService messageService,
            IPowiadomieniaService powiadomienia,
            EksportService eksportService,
            Model.Baza.BazaDanychPP historiaCore,
            IKontrolaUprawnieniaUzytkownikaView kontrolaUzytkownika,
            MapowanieRodzajuOpakowaniaService mapowanierodzajuPaczek
            )
        {
            // Must run first: it assigns a new FiltryAplikacji, and the injected filters set a few
            // lines below replace it. In the reverse order the injected filters would be
            // discarded.
            Inicjalizacja();
            _historia = historia;
            _konfiguracjaMetod = metody;
            _sello = new SelloService(KonfiguracjaPolaczeniaDoSello.Odczytaj());
            _set = UstawieniaImportuZSello.Odczytaj();
            _ustawieniaEksportu = UstawieniaEksportuSello.Odczytaj();
            // Assigned through the setter, so its notifications fire while other fields such as
            // _eksportService are still unset.
            FiltryAplikacji = filtry;
            _eksportService = eksportService;
            _historiaCore = historiaCore;
            _kontrolaUzytkownika = kontrolaUzytkownika;
            _mapowanierodzajuPaczek = mapowanierodzajuPaczek;

            _pobieranieListyMagazynowej = new PobieranieListyMagazynowej(historia);
            _bazaUstawienPlikowych = bazaUstawienPlikow;
            // The same historia object serves as both the history model and the IBazaUstawien
            // settings source for profile settings.
            _bazaUstawien = historia;
            _windowService = windowService;
            _messageService = messageService;
            _powiadomienia = powiadomienia;
            UstawieniaWidocznosci = _bazaUstawienPlikowych.ZPliku<WidocznoscPolSello>(WidocznoscPolSello.NAZWA_PLIKU);
            OdswiezenieMetod();
            // Completion settings come from the current profile through historia, not from a file
            // like the visibility settings.
            _setKompletacja = historia.PobierzUstawienieAktualnegoProfilu<UstawieniaKompletacjiSello>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SelloKompletacja);

            var ustawieniaJezykaPaczek = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaZrodlaJezykaPodpaczek>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SelloZrodlaJezykaPodpaczek);
            _definicjePaczek = new DanePodpaczekWgDefinicjiSello(ustawieniaJezykaPaczek);

            // Replaces the empty list from Inicjalizacja with a new instance, which raises
            // FiltryDaty's notification. ZAKRES_DAT is listed before WSZYSTKIE.
            FiltryDaty = new ObservableCollection<string>();
            FiltryDaty.Add(DZISIAJ);
            FiltryDaty.Add(OD_WCZORAJ);
            FiltryDaty.Add(OD_3_DNI);
            FiltryDaty.Add(OD_7_DNI);
            FiltryDaty.Add(OD_30_DNI);
            FiltryDaty.Add(OD_60_DNI);
            FiltryDaty.Add(ZAKRES_DAT);
            FiltryDaty.Add(WSZYSTKIE);
            // Runs before the default filter is set below. With no saved filter it compares null
            // against ZAKRES_DAT and hides the range, which is still right once OD_7_DNI becomes
            // the default.
            ZmienWidocznoscFiltraDatyExecute();

            // Both range bounds start at today at midnight, so a range chosen without editing
            // covers a single day.
            DataOd = DateTime.Today;
            DataDo = DateTime.Today;

            // The leading empty string gives the record-limit list an entry that is none of the
            // numeric or "all" values.
            FiltryLiczbyRekordow = new ObservableCollection<string>( new List<string>{ string.Empty, MAX_10, MAX_20, MAX_30, MAX_50, MAX_100, MAX_200, MAX_Wszystkie }
                );

            // Uses the enum member names as they are, with no translation through a converter.
            string[] nazwyRekordow = Enum.GetNames(typeof(RodzajDatyDlaPaczki));
            RodzajeDat = new ObservableCollection<string>(nazwyRekordow);

            // Only fills a missing or whitespace-only saved filter; any existing selection is
            // kept.
            if (string.IsNullOrWhiteSpace(FiltryAplikacji.SelloWybranyFiltrDaty))
            {
                FiltryAplikacji.SelloWybranyFiltrDaty = OD_7_DNI;
            }
            // powinny pojawić się tylko te trzy
            RodzajUruchomieniaEksportuDoStringKonwerter rodzajeUruchomienEksportu = new RodzajUruchomieniaEksportuDoStringKonwerter();
            // Converts with null parameter and culture. Because of the "as string" cast, a
            // non-string result is added as a null entry.
            RodzajeUruchomienEksportu.Add(rodzajeUruchomienEksportu.Convert(RodzajUruchomieniaEksportu.WyborZListy, null, null, null) as string);
            RodzajeUruchomienEksportu.Add(rodzajeUruchomienEksportu.Convert(RodzajUruchomieniaEksportu.WyborPrzyEksporcie, null, null, null) as string);
            RodzajeUruchomienEksportu.Add(rodzajeUruchomienEksportu.Convert(RodzajUruchomieniaEksportu.Mapowanie, null, null, null) as string);

            // The connection test runs synchronously during construction, so the view model is not
            // ready until it returns.
            var connectionIsValid = _sello.TestujPolaczenie();

            // Only a result of true loads suppliers. On any other result ListaDostawcow stays the
            // empty collection from Inicjalizacja and a warning is shown.
            if (connectionIsValid == true)
            {
                var listaDostawcow = _sello.PobierzListeDostawcow();
                ListaDostawcow = new ObservableCollection<string>(listaDostawcow);
            }
            else
            {
                // Shown directly with DXMessageBox rather than through _messageService, and it
                // blocks until dismissed. Construction then continues with the rest of the setup.
                DXMessageBox.Show("Nie udało się połączyć do bazy Sello" + Environment.NewLine + "Sprawdź konifugrację i uruchom ProstąPaczkę ponownie.", "Połączenie do Sello", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }

            // The saved export method is a separate object. Replacing it with the entry in
            // DostepneMetodyEksportu that has the same Metoda lets a list bound to that collection
            // match it by reference. If no entry matches, the saved object stays.
            if (FiltryAplikacji.SelloWybranaMetodaEksportu != null)
            {
                foreach (MetodaEksportu metoda in DostepneMetodyEksportu)
                {
                    if (metoda.Metoda == FiltryAplikacji.SelloWybranaMetodaEksportu.Metoda)
                    {
                        FiltryAplikacji.SelloWybranaMetodaEksportu = metoda;
                        // Stops at the first match, so if two entries share a Metoda value the
                        // earlier one wins.
                        break;
                    }
                }
            }

            // Forced to true on the injected filters each time, overriding any saved value and the
            // false set in Inicjalizacja on the temporary object.
            FiltryAplikacji.SelloWyborWersjiSelloWersjaPo133 = true;
        }

        /// <summary>
        /// Gives each bound collection and the filter object a new empty instance, so bindings
        /// never read null. Each assignment goes through its setter and raises notifications.
        /// Calling it after construction discards the injected filters and any loaded packages.
        /// </summary>
        public void Inicjalizacja()
        {
            FiltryAplikacji = new FiltryAplikacji();
            RodzajeDat = new ObservableCollection<string>();
            FiltryDaty = new ObservableCollection<string>();
            WyswietlanePaczki = new ObservableCollection<RekordPaczkiSello>();
            UstawieniaWidocznosci = new WidocznoscPolSello();
            ListaDostawcow = new ObservableCollection<string>();
            ListaSposobowWysylki = new ObservableCollection<string>();
            DostepneMetodyEksportu = new ObservableCollection<MetodaEksportu>();
            RodzajeUruchomienEksportu = new ObservableCollection<string>();
            // Applies only to the temporary filter object created here; the full constructor later
            // replaces that object and sets the flag to true.
            FiltryAplikacji.SelloWyborWersjiSelloWersjaPo133 = false;
            _idDokumentowKoncowych = new List<int>(); 
            _idDokumentowWstepnych = new List<int>();
        }
    }
}
