/*
 * Builds the state of a panel that lists Subiekt Nexo documents. The main constructor loads
 * profile settings, file settings and import parameters, then fills the option lists for date
 * filters, date kinds and export launch modes. It also picks the export methods that are enabled
 * for this source and may start automatic fetching of documents. The order matters: Inicjalizacja
 * creates default collections first, the injected services are stored next, and OdswiezenieMetod
 * reads through _bazaUstawienPlikowych. The two connection flags and the private document-id
 * restriction call FormatujPotrzebne when they change, passing every command property that depends
 * on them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Timers;
using System.Windows;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.Baza;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.MAGAZYN;
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.Model.SubiektNexo;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.SubiektNexo.Sfera;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.STATUSY.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.PRZETWARZANIA;
using DorvaTor.SUBIEKT_NEXO.ENUMS;
using DorvaTor.SUBIEKT_NEXO.KONWERTERY;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.KONWERTERY;
using DorvaTor.View.PRZEWOZNIK;
using DorvaTor.View.UPRAWNIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class DokumentySubiektNexoViewModel : PanelBaseViewModel
    {
        #region FILTRY DAT
        /// <summary>
        /// The constructor adds these seven labels to FiltryDaty in this order. A blank saved date
        /// filter falls back to OD_7_DNI, so the saved value is one of these texts.
        /// </summary>
        private const string DZISIAJ = "Z dzisiaj";
        private const string OD_WCZORAJ = "Od wczoraj";
        private const string OD_3_DNI = "W ciągu 3 dni";
        private const string OD_7_DNI = "W ciągu 7 dni";
        private const string OD_30_DNI = "W ciągu 30 dni";
        private const string OD_60_DNI = "W ciagu 60 dni";
        private const string WSZYSTKIE = "Wszystkie";
        #endregion
        #region USTAWIENIA

        /// <summary>
        /// The constructor also stores the same object in _bazaUstawien. Settings read through
        /// either field come from the same current profile.
        /// </summary>
        private readonly Historia _historia;
        private readonly BazaDanychPP _historiaCore;
        /// <summary>
        /// PobierzDefinicjePolWlasnychDoWyswietlenia uses this field to read the custom field
        /// definitions.
        /// </summary>
        private SubiektNexoService _subiekt;
        private SferaNexoService _sfera;
        /// <summary>
        /// Read with ParametryImportuZSubiektaNexo.Odczytaj() rather than from the profile.
        /// WyswietlajPolaWlasne and PobieraneDokumenty decide which custom field definitions are
        /// shown.
        /// </summary>
        private ParametryImportuZSubiektaNexo _parametryImportu;
        /// <summary>
        /// The constructor stores its metody argument here, but OdswiezenieMetod then overwrites it
        /// with the configuration read from the file.
        /// </summary>
        private KonfiguracjaMetod _konfiguracjaMetod;
        private readonly SterowanieSposobemDostawy _sterowanieSposobemDostawy;
        private UstawieniaKompletacjiSubiektNexo _setKompletacja;
        private UstawieniaRealizacjiDokumentuSubiektNexo _setRealizacji;
        private UstawieniaPoEksporcieSubiektNexo _ustawieniaPoEksporcie;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private UstawieniaPrzedEksportemSubiektNexo _przedEksportem;
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly IBazaUstawien _bazaUstawien;
        private readonly IBazaKodowKreskowych _bazaKodowKreskowych;
        private readonly IBazaOpakowania _bazaOpakowan;
        private readonly UstawieniaSterowaniaUwagamiSubiektNexo _sterowanieUwagami;
        private KonfiguracjaPolaczeniaDoSubiektNexo _setPolaczenia;
        private UstawieniaSterowaniaSlownikiem _ustSterowaniaSlownikiem;
        private MetodyNaUstawienieDlaZrodla _metodyNaUstawienieDlaZrodla;
        private List<PoleWlasne2Nexo> _definicjePolV2;
        /// <summary>
        /// The timer for automatic fetching. It is started through
        /// WlaczAutomatycznePobieranieDokumentow only when the saved filter flag and the admin
        /// feature are both on.
        /// </summary>
        private Timer _automatycznePobieranieDokumentowTimer;
        private readonly IPowiadomieniaService _powiadomienia;
        private readonly EksportService _eksportService;
        private readonly PobieranieListyMagazynowej _pobieranieListyMagazynowej;
        private UstawieniaWydrukuPowiazanych _ustawieniaWydrukuDokumentowPoziazanych;
        /// <summary>
        /// Backing field for the private _ograniczenieIdDokumentow property. Writing this field
        /// directly skips the change handling in that setter.
        /// </summary>
        private List<int> _ograniczenieIdDokumentowWartosc;
        private readonly IKontrolaUprawnieniaUzytkownikaView _kontrolaUzytkownika;
        private PrzetwarzanieStatusowScheduler _przenoszenieStatusow;
        private UstawieniaWyszukiwaniaWPoluSubiektNexo _ustawieniaWyszukiwaniaWPolu;
        private readonly MapowanieRodzajuOpakowaniaService _mapowaniaRodzajuPaczek;
        #endregion
        #region POLA

        private bool _czyJestPolaczeneiZHistoria;
        /// <summary>
        /// Assigning the current value returns early, so nothing is refreshed. A real change
        /// refreshes both export commands and this flag itself.
        /// </summary>
        public bool CzyJestPolaczeneiZHistoria
        {
            get { return _czyJestPolaczeneiZHistoria; }
            set
            {
                if (_czyJestPolaczeneiZHistoria == value)
                    return;
                _czyJestPolaczeneiZHistoria = value;
                FormatujPotrzebne(x => x.EksportWybranego, x => x.EksportWybranegoEdycja,
                    x => x.CzyJestPolaczeneiZHistoria);
            }
        }

        private bool _czyJestPolaczenieDoSubiektNexo;

        /// <summary>
        /// Same early-return pattern as the history flag. A change passes the whole set of fetch,
        /// print, export, completion and auto-fetch members that need a Subiekt Nexo connection.
        /// </summary>
        public bool CzyJestPolaczenieDoSubiektNexo
        {
            get { return _czyJestPolaczenieDoSubiektNexo; }
            set
            {
                if (_czyJestPolaczenieDoSubiektNexo == value)
                    return;
                _czyJestPolaczenieDoSubiektNexo = value;

                //wszystkie elementy zależne od połączenia do Subiekta Nexo
                FormatujPotrzebne(x => x.PobierzDokumenty, x => x.PobierzInformacjeONosnikuWyswietl,
                    x => x.PobierzInformacjeOLiscieMagazynowejWyswietl, x => x.PrzygotujListyZbiorczo,
                    x => x.PrzygotujListyZbiorczoEdycja, x => x.PrzygotujListDlaPolaczonynych,
                    x => x.PrzygotujListDlaPolaczonynychEdycja, x => x.UstawieniaBazy,
                    x => x.UstawieniaUzytkownikaSfery, x => x.PobieraneDokumenty,
                    x => x.EksportWybranegoDoKurierska48, x => x.EksportWybranegoDoKurierska48Edycja,
                    x => x.EksportWybranegoDoPoleconaEko, x => x.EksportWybranegoDoPoleconaEkoEdycja,
                    x => x.EksportWybranegoDoPoleconaPrio, x => x.EksportWybranegoDoPoleconaPrioEdycja,
                    x => x.EksportWybranegoDoFirmowaPolecona, x => x.EksportWybranegoDoFirmowaPoleconaEdycja,
                    x => x.EksportWybranegoDoValrovia, x => x.EksportWybranegoDoValroviaEdycja,
                    x => x.EksportWybranegoDoFedEx, x => x.EksportWybranegoDoFedExEdycja, x => x.EksportWybranego,
                    x => x.EksportWybranegoEdycja, x => x.WykonajKrokiPoEksporcieDlaWybranego,
                    x => x.KompletujWybranyDokument, x => x.KompletujDokumentPoNumerzeDokumentu,
                    x => x.KompletujDokumentPoNumerzeListu, x => x.KompletujDokumentPoZawartosciPolaWlasnego,
                    x => x.PrzelaczAutomatycznePobieranie, x => x.CzyJestPolaczenieDoSubiektNexo);
            }
        }

        /// <summary>
        /// List&lt;int&gt; does not override Equals, so this compares references. Assigning a new
        /// list with the same ids still counts as a change and triggers the refresh. Adding ids to
        /// the existing list in place does not trigger it.
        /// </summary>
        private List<int> _ograniczenieIdDokumentow
        {
            get { return _ograniczenieIdDokumentowWartosc; }
            set
            {
                if (Equals(_ograniczenieIdDokumentowWartosc, value))
                    return;
                _ograniczenieIdDokumentowWartosc = value;

                FormatujPotrzebne(x => x.PobierzDokumenty, x => x.PobierzInformacjeONosniku,
                    x => x.PobierzInformacjeONosnikuWyswietl, x => x.PobierzInformacjeOLiscieMagazynowej,
                    x => x.PobierzInformacjeOLiscieMagazynowejWyswietl, x => x.PrzygotujListyZbiorczo,
                    x => x.PrzygotujListyZbiorczoEdycja, x => x.PrzygotujListDlaPolaczonynych,
                    x => x.PrzygotujListDlaPolaczonynychEdycja, x => x.EksportWybranegoDoKurierska48,
                    x => x.EksportWybranegoDoKurierska48Edycja, x => x.EksportWybranegoDoPoleconaEko,
                    x => x.EksportWybranegoDoPoleconaEkoEdycja, x => x.EksportWybranegoDoPoleconaPrio,
                    x => x.EksportWybranegoDoPoleconaPrioEdycja, x => x.EksportWybranegoDoFirmowaPolecona,
                    x => x.EksportWybranegoDoFirmowaPoleconaEdycja, x => x.EksportWybranegoDoValrovia,
                    x => x.EksportWybranegoDoValroviaEdycja, x => x.EksportWybranegoDoFedEx,
                    x => x.EksportWybranegoDoFedExEdycja, x => x.EksportWybranego, x => x.EksportWybranegoEdycja,
                    x => x.WykonajKrokiPoEksporcieDlaWybranego, x => x.KompletujWybranyDokument,
                    x => x.KompletujDokumentPoNumerzeDokumentu, x => x.KompletujDokumentPoNumerzeListu,
                    x => x.KompletujDokumentPoZawartosciPolaWlasnego, x => x.PrzelaczAutomatycznePobieranie,
                    x => x._ograniczenieIdDokumentow);
            }
        }
        #endregion
        /// <summary>
        /// Runs only Inicjalizacja. Every readonly service field and every settings field stays
        /// null; only the default collections, filters and visibility settings exist.
        /// </summary>
        public DokumentySubiektNexoViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// Stores the services, loads every settings object for the current profile, builds the
        /// option lists, and may start automatic fetching. OdswiezUstawieniaPolaczenia runs last,
        /// after everything else is in place.
        /// </summary>
        public DokumentySubiektNexoViewModel(Historia historia, FiltryAplikacji filtry, KonfiguracjaMetod metody,
            IWindowService windowService, IMessageBoxService messageService, IBazaUstawienPlikowych bazaUstawienPlikowych,
            IBazaKodowKreskowych bazaKodowKreskowych,
            IBazaOpakowania bazaOpakowan, IPowiadomieniaService powiadomienia, EksportService eksportService,
            BazaDanychPP historiaCore, IKontrolaUprawnieniaUzytkownikaView kontrolaUzytkownika,
            MapowanieRodzajuOpakowaniaService mapowanieRodzajowPaczek)

        {
            #region POLA, USTAWIENIA

            // Runs first so the collections and FiltryAplikacji are non-null. FiltryAplikacji is
            // replaced by the filtry argument a few lines later.
            Inicjalizacja();

            this._historia = historia;
            _bazaUstawien = historia;
            // The history connection state is read once here. Assigning it goes through the
            // setter, so the dependent export commands are refreshed.
            CzyJestPolaczeneiZHistoria = _historia.CzyPolaczeniePrawidlowe;
            _windowService = windowService;
            _messageService = messageService;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _bazaKodowKreskowych = bazaKodowKreskowych;
            _bazaOpakowan = bazaOpakowan;
            _powiadomienia = powiadomienia;
            _eksportService = eksportService;
            _historiaCore = historiaCore;
            _kontrolaUzytkownika = kontrolaUzytkownika;
            _pobieranieListyMagazynowej = new PobieranieListyMagazynowej(historia);
            _mapowaniaRodzajuPaczek = mapowanieRodzajowPaczek;
            // Replaces the default visibility object from Inicjalizacja with the one stored in the
            // WidocznoscPolSubiektNexo.NAZWA_PLIKU file.
            UstawieniaWidocznosci = _bazaUstawienPlikowych.ZPliku<WidocznoscPolSubiektNexo>(
                WidocznoscPolSubiektNexo.NAZWA_PLIKU);

            _parametryImportu = ParametryImportuZSubiektaNexo.Odczytaj();
            FiltryAplikacji = filtry;
            _konfiguracjaMetod = metody;

            // Must come after _bazaUstawienPlikowych is assigned, because it reads the method
            // configuration through that field. It must also come before the export-method
            // matching loop, which walks the DostepneMetodyEksportu list built here.
            OdswiezenieMetod();

            // This settings object and the ones below come from the current profile, each selected
            // by its own RodzajUstawienia key. Some are read through _historia and some through
            // _bazaUstawien, which are the same object.
            _ustawieniaWydrukuDokumentowPoziazanych = _bazaUstawien
                .PobierzUstawienieAktualnegoProfilu<UstawieniaWydrukuPowiazanych>(RodzajUstawienia
                    .SubiektNexoWydrukPowiazanych);

            _przedEksportem =
                _historia
                    .PobierzUstawienieAktualnegoProfilu<UstawieniaPrzedEksportemSubiektNexo>(RodzajUstawienia
                        .SubiektNexoPrzedEksportem);
            _ustawieniaPoEksporcie =
                _historia
                    .PobierzUstawienieAktualnegoProfilu<UstawieniaPoEksporcieSubiektNexo>(RodzajUstawienia
                        .SubiektNexoPoEksporcie);

            _sterowanieSposobemDostawy =
                _historia
                    .PobierzUstawienieAktualnegoProfilu<SterowanieSposobemDostawy>(RodzajUstawienia
                        .SubiektNexoSterowanieSposobemDostawy);
            _sterowanieUwagami =
                _historia
                    .PobierzUstawienieAktualnegoProfilu<UstawieniaSterowaniaUwagamiSubiektNexo>(RodzajUstawienia
                        .SubiektNexoSterowanieUwagami);

            _setKompletacja = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaKompletacjiSubiektNexo>(RodzajUstawienia.SubiektNexoKompletacja);
            _setRealizacji = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaRealizacjiDokumentuSubiektNexo>(RodzajUstawienia.SubiektNexoRealizacja);
            _ustSterowaniaSlownikiem = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaSterowaniaSlownikiem>(RodzajUstawienia.SubiektNexoSterowanieSlownikiem);

            _ustawieniaWyszukiwaniaWPolu = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaWyszukiwaniaWPoluSubiektNexo>(RodzajUstawienia.SubiektNexoWyszukiwanieWPolu);
            _metodyNaUstawienieDlaZrodla = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<MetodyNaUstawienieDlaZrodla>(RodzajUstawienia.SubiektNexoMetodaNaUstawienie);

            // The saved export method is a separate object from the items in
            // DostepneMetodyEksportu. For example, if the saved method has Metoda M and the list
            // holds an item with Metoda M, that list item replaces the saved one, so the selection
            // refers to an entry in the list. If no item matches, the saved object stays
            // unchanged.
            if (FiltryAplikacji.SubiektNexoWybranaMetodaEksportu != null)
            {
                foreach (MetodaEksportu metoda in DostepneMetodyEksportu)
                {
                    if (metoda.Metoda == FiltryAplikacji.SubiektNexoWybranaMetodaEksportu.Metoda)
                    {
                        FiltryAplikacji.SubiektNexoWybranaMetodaEksportu = metoda;
                        break;
                    }
                }
            }

            #endregion

            WyswietloneDokumenty = new ObservableCollection<DokumentSubiektNexo>();

            #region Filtry daty

            // The position of each entry follows the order of these calls, which is the order the
            // date filter choices are shown.
            FiltryDaty = new ObservableCollection<string>();
            FiltryDaty.Add(DZISIAJ);
            FiltryDaty.Add(OD_WCZORAJ);
            FiltryDaty.Add(OD_3_DNI);
            FiltryDaty.Add(OD_7_DNI);
            FiltryDaty.Add(OD_30_DNI);
            FiltryDaty.Add(OD_60_DNI);
            FiltryDaty.Add(WSZYSTKIE);
            // A null, empty or whitespace-only saved filter becomes "W ciągu 7 dni". Any other
            // saved text is kept as is.
            if (string.IsNullOrWhiteSpace(FiltryAplikacji.SubiektNexoFiltrDaty))
                FiltryAplikacji.SubiektNexoFiltrDaty = OD_7_DNI;

            #endregion

            #region Filtry rodzajów dat

            // The converter is called directly, with typeof(string) and no parameter or culture.
            // It produces the display texts for the four date kinds in this order: Utworzenia,
            // Modyfikacji, Wydania, Sprzedazy.
            var konwerterRodzajuDaty = new RodzajDatySubiektNexoDoStringKonwerter();
            RodzajeDat = new ObservableCollection<string>();
            RodzajeDat.Add((string)konwerterRodzajuDaty.Convert(RodzajDatySubiektNexo.Utworzenia, typeof(string), null, null));
            RodzajeDat.Add((string)konwerterRodzajuDaty.Convert(RodzajDatySubiektNexo.Modyfikacji, typeof(string), null, null));
            RodzajeDat.Add((string)konwerterRodzajuDaty.Convert(RodzajDatySubiektNexo.Wydania, typeof(string), null, null));
            RodzajeDat.Add((string)konwerterRodzajuDaty.Convert(RodzajDatySubiektNexo.Sprzedazy, typeof(string), null, null));

            #endregion
            #region Lista dostępnych rodzajów eskportu

            // This replaces the GalleryCollection created in Inicjalizacja. Four launch modes are
            // always added; the fifth depends on the admin feature below.
            RodzajeUruchomienEksportu = new ObservableCollection<string>();

            var konwerter = new RodzajUruchomieniaEksportuDoStringKonwerter();
            RodzajeUruchomienEksportu.Add(
                (string)konwerter.Convert(RodzajUruchomieniaEksportu.WyborZListy, null, null, null));
            RodzajeUruchomienEksportu.Add(
                (string)konwerter.Convert(RodzajUruchomieniaEksportu.WyborPrzyEksporcie, null, null, null));
            RodzajeUruchomienEksportu.Add(
                (string)konwerter.Convert(RodzajUruchomieniaEksportu.SterowanieFormaDostawy, null, null, null));
            RodzajeUruchomienEksportu.Add(
                (string)konwerter.Convert(RodzajUruchomieniaEksportu.SterowanieUwagami, null, null, null));

            if (AdminPrefs.Instance.FunkcjeWWersjach
                .SubiektNexoSterowanieSlownikiem) // JEŻELI mamy definicje sterujące słownikiem do dodania też opcję ręcznego ręcznej aktualizacji słownika
                RodzajeUruchomienEksportu.Add(
                    (string)konwerter.Convert(RodzajUruchomieniaEksportu.SterowanieSlownikiem, null, null, null));

            #endregion

            #region Włączenie automatycznego pobierania dokumentów

            // If the saved flag asks for automatic refresh but the feature is not enabled, the
            // flag is reset to false, so the stored filters stop requesting it. The timer starts
            // only when both are true.
            if (FiltryAplikacji.SubiektNexoAutomatyczneOdswiezanie)
            {
                if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoAutomatycznePobieranieDokumentow)
                {
                    WlaczAutomatycznePobieranieDokumentow();
                }
                else
                {
                    FiltryAplikacji.SubiektNexoAutomatyczneOdswiezanie = false;
                }
            }

            #endregion
            // Status transfer is switched on only by the admin feature flag; no profile setting is
            // consulted here.
            PrzenoszenieStatusowAktywne = AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoPrzenoszenieStatusow;
            OdswiezUstawieniaPolaczenia();
        }

        /// <summary>
        /// Creates empty defaults so bindings and later code find non-null collections and settings
        /// objects. Both constructors call it.
        /// </summary>
        private void Inicjalizacja()
        {
            RodzajeUruchomienEksportu = new GalleryCollection<String>();
            DostepneMetodyEksportu = new GalleryCollection<MetodaEksportu>();
            FiltryAplikacji = new FiltryAplikacji();
            UstawieniaWidocznosci = new WidocznoscPolSubiektNexo();
            // This goes through the private property setter. A new list never equals the null
            // backing field, so this assignment triggers FormatujPotrzebne even during
            // construction.
            _ograniczenieIdDokumentow = new List<int>();
            ZaznaczoneDokumenty = new ObservableCollection<DokumentSubiektNexo>();
        }
        /// <summary>
        /// Reads the method configuration file and keeps only the records for Zrodlo.SubiektNexo.
        /// The MetodyEksportu singleton turns those records into the enabled methods, which become
        /// a new ObservableCollection replacing the previous list. The context menu methods come
        /// from the same configuration.
        /// </summary>
        private void OdswiezenieMetod()
        {

            _konfiguracjaMetod = _bazaUstawienPlikowych.ZPliku<DorvaTor.Model.COMON.KonfiguracjaMetod>(DorvaTor.Model.COMON.KonfiguracjaMetod.NAZWA_PLIKU);

            List<RekordKonfiguracjiMetody> konfiguracje = _konfiguracjaMetod.GetKonfiguracjeDlaModulu(Zrodlo.SubiektNexo);
            var metody = MetodyEksportu.Instance.GetWlaczoneMetodyNaLiscie(Zrodlo.SubiektNexo, konfiguracje);

            DostepneMetodyEksportu = new ObservableCollection<MetodaEksportu>(metody);
            MetodyMenuKontekstowego = _konfiguracjaMetod.GetKonfiguracjaMetodKontekstowych(Zrodlo.SubiektNexo);
        }
        #region Metody inicjalizujące

        /// <summary>
        /// Returns an empty list when the display feature is off or the import parameters disable
        /// custom fields, without contacting _subiekt. Otherwise it fetches all V2 definitions,
        /// then either returns all of them or filters them by the tables of the fetched document
        /// kinds.
        /// </summary>
        public List<PoleWlasne2Nexo> PobierzDefinicjePolWlasnychDoWyswietlenia()
        {
            //jeżeli nie mamy uprawnień lub mamy ustawione wyłączanie pól własnych
            if (!AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoWyswietlaniePolWlasnych ||
                !_parametryImportu.WyswietlajPolaWlasne)
            {
                return new List<PoleWlasne2Nexo>();
            }

            List<PoleWlasne2Nexo> definicje = _subiekt.PobierzDefinicjePolWlasnychV2();

            List<string> operowaneTabele = _parametryImportu.PobieraneDokumenty;
            if (!operowaneTabele.Any()) //jeżeli nie mamy operowówanych to zwróć wszystkie
            {
                return definicje;
            }

            TabeleZPolamiWlasnymiDokumentow tabele = new TabeleZPolamiWlasnymiDokumentow();
            List<TabelaPolWlasnych2SubiektNexo> tabeleDlaSymboli = tabele.GetNazwyTabeli(operowaneTabele);
            // Each definition's NazwaTabeli is mapped through GetPoNazwieZBazy and kept only if
            // the result is among the tables for the selected symbols. For example, with one
            // symbol whose table is T, only definitions stored under T's database name remain.
            return definicje.Where(x => tabeleDlaSymboli.Contains(tabele.GetPoNazwieZBazy(x.NazwaTabeli))).ToList();
        }
        #endregion
    }
}
