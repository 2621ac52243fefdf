/*
 * Holds the Subiekt GT integration settings as one observable object that is loaded from and saved
 * to subiekt_gt_ustawienia.xml through Serializacja under MiejsceZapisu.Ustawienia. Every public
 * property wraps a private field, and its setter returns early when the new value equals the
 * stored one; otherwise it stores the value and raises PropertyChanged with that property's own
 * name, so subscribers hear only actual changes. Odczytaj is the entry point: it deserializes the
 * file or falls back to the constructor defaults, then converts the stored Sfera password back
 * with Szyfrowanie.Odszyfruj. It also moves any value still held in Sfera.Haslo into Haslo2 and
 * saves once. Zapisz does the reverse around serialization and afterwards puts the in-memory
 * Haslo2 back.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;
using System;
using System.Collections.Generic;
using System.ComponentModel;


namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// [Serializable] marks the type for the runtime serialization formatters. The PropertyChanged
    /// backing field is excluded further down, so subscriber delegates are never written out
    /// together with the settings.
    /// </summary>
    [Serializable]
    public class UstawieniaSubiektGT : INotifyPropertyChanged
    {
        /// <summary>
        /// Odczytaj and Zapisz both pass this file name together with MiejsceZapisu.Ustawienia to
        /// Serializacja. If the name or the location is changed in only one of the two methods,
        /// reads and writes will address different stores, and saved settings will silently stop
        /// loading.
        /// </summary>
        private const string NAZWA_PLIKU = "subiekt_gt_ustawienia.xml";

        /// <summary>
        /// The constructor does not set this field, so it stays null until it is configured or read
        /// from the file. Its setter compares ordinally, unlike the reference-type properties,
        /// which use object.Equals.
        /// </summary>
        private string _nazwaKolumnyZDataUtworzenia;
        /// <summary>
        /// These are the per-document-type import switches. The constructor turns on only
        /// _importFs, _importZk and _importPaIm. The other twelve stay false until they are set one
        /// by one or until ZaznaczPobieranieWszystkichDokumentow switches all fifteen on.
        /// </summary>
        private bool _importFs;
        private bool _importKfs;
        /// <summary>
        /// Both exclusion objects, this one and _importPaImWykluczenia, get their own new
        /// WykluczenieWyswietlania in the constructor. A freshly built object therefore never
        /// exposes null here, while a deserialized file may replace them with whatever it holds.
        /// </summary>
        private WykluczenieWyswietlania _importFsWykluczenia;
        private bool _importPaIm;
        private bool _importPa;
        private WykluczenieWyswietlania _importPaImWykluczenia;
        private bool _importZk;
        /// <summary>
        /// These two ZK switches are independent booleans. Neither setter clears the other, so both
        /// can be true at the same time, and any code that reads them has to decide what that
        /// combination means.
        /// </summary>
        private bool _czyTylkoZrealizowaneZk;
        private bool _czyTylkoNiezrealizowaneZk;
        private bool _importWz;
        private bool _importWza;
        private bool _importWzv;
        private bool _importPz;
        private bool _importZd;
        private bool _importPm;
        private bool _importRz;
        private bool _importMm;
        private bool _importFz;
        private bool _importKfz;
        /// <summary>
        /// The constructor sets the three address slots to Dostawy, Glowny and Glowny, so by
        /// default the second and third slots name the same address type. The setters accept any
        /// TypAdresuSubiektGT value, including duplicates.
        /// </summary>
        private TypAdresuSubiektGT _pierwszyAdres;
        private TypAdresuSubiektGT _drugiAdres;
        private TypAdresuSubiektGT _trzeciAdres;
        private bool _wstawiajWWybranejKolejnosci;
        private bool _pytajOWyborAdresu;
        private bool _pytajValrelioPierwszyAdresBledny;
        private bool _ustawiajPierwszyAdres;
        /// <summary>
        /// The constructor creates this mapping list empty. Changing its contents in place raises
        /// no PropertyChanged, because only assigning a different list object passes the setter's
        /// reference check.
        /// </summary>
        private List<MapowanieAdresuZPolWlasnych> _mapowanieAdresuZPolWlasnych;
        private bool _uzywajNazwyPelnej;
        /// <summary>
        /// NieSzukajAdresuEmail and the two Szukaj switches are separate booleans, and no setter
        /// here keeps them exclusive. The two regex strings start null. The field list for the
        /// custom-field search is created empty by the constructor.
        /// </summary>
        private bool _nieSzukajAdresuEmail;
        private bool _szukajAdresuEmailWUwagach;
        private string _szukajAdresuEmailWUwagachRegex;
        private bool _szukajAdresuEmailWPoluWlasnym;
        private List<PoleWlasneSubiektGT> _szukajAdresuEmailWPoluWlasnymPola;
        private string _szukajAdresuEmailWPoluWlasnymRegex;
        /// <summary>
        /// All the NrLp saving switches, including NieZapisujNrLP, are stored independently.
        /// Turning NieZapisujNrLP on does not reset ZapisujNrLpWUwagach or the other Zapisuj flags.
        /// The field list in _polaWlasneDoZapisuNrLp is created empty by the constructor.
        /// </summary>
        private bool _zapisujNrLpWUwagach;
        private bool _zapisujNrLpWUwagachZData;
        private bool _zapisujNrLpWUwagachZCzasem;
        private bool _zapisujNrLpWPodtytule;
        private bool _zapisujNrLpWPoluWlasnym;
        private bool _zapisujNrLpWPoluWlasnymZeSfera;
        private bool _zapisujNrLpWPoluWlasnymZDodaniem;
        private bool _nieZapisujNrLP;
        private List<PoleWlasneSubiektGT> _polaWlasneDoZapisuNrLp;
        private bool _wstawNumerLpDoDokumentuZrodlowego;
        private bool _wstawNumerLpDoDokumentuKoncowego;
        /// <summary>
        /// These two fields are initialised at their declarations rather than in the constructor.
        /// Field initializers bypass the setters, so no PropertyChanged is raised for them.
        /// NieZapisujLinkuTrackingu starts true, and the tracking field list starts as an empty
        /// list, before the constructor body runs.
        /// </summary>
        private bool _nieZapisujLinkuTrackingu = true;
        private bool _zapisujLinkTrackinguWPoluWlasnym;
        private List<PoleWlasneSubiektGT> _polaWlasneDoZapisuLinkuTrackingu = new List<PoleWlasneSubiektGT>();
        /// <summary>
        /// The label-saving switches start false, and the directory path starts null. The path is
        /// compared ordinally when it is set, so values that differ only in letter case count as a
        /// change and raise an event.
        /// </summary>
        private bool _zapisEtykietyPoUtworzeniu;
        private bool _zapisEtykietyNumerDokumentuWNazwie;
        private bool _zapisEtykietyNumerDokumentuKoncowegoWNazwie;
        private bool _zapisEtykietyNumerListuWNazwie;
        private string _zapisEtykietySciezkaKatalogu;
        /// <summary>
        /// Each steering switch pairs with a list of mappings that the constructor creates empty,
        /// so a fresh object has the switch off and nothing mapped, with no null list to guard
        /// against.
        /// </summary>
        private bool _sterowanieUwagami;
        private List<MapowanieSterowaniaUwagami> _mapowaniaMetodZUwagami;
        private bool _sterowanieKredytem;
        private List<MapowanieSterowaniaKredytem> _mapowaniaMetodZKredytem;
        private bool _ignorujPelnyAdres;
        /// <summary>
        /// Each Pobranie switch has a companion list: item names for card and credit as strings,
        /// deferrals as ints, custom fields, and subtitle values. The constructor creates every one
        /// of these five lists empty. NieWyznaczajPobrania is a separate flag and does not clear
        /// the others.
        /// </summary>
        private bool _pobranieZKwotyGotowki;
        private bool _pobranieZKwotyKarty;
        private List<string> _pozycjePobraniaZKwotyKarty;
        private bool _pobranieZKwotyKredytu;
        private List<string> _pozycjePobraniaZKwotyKredytu;
        private bool _pobranieZKredytuKupieckiego;
        private List<int> _odroczeniaPobraniaZKredytuKupieckiego;
        private bool _pobranieZPolaWlasnego;
        private List<PoleWlasneSubiektGT> _polaWlasneDoPobrania;
        private bool _pobranieZPodtytulu;
        private List<string> _pobranieZPodtytuluWartosci;
        private bool _nieWyznaczajPobrania;
        /// <summary>
        /// The constructor creates Sfera. Odczytaj and Zapisz read and rewrite its Haslo and Haslo2
        /// members, so the password form held in this object depends on whether a save is in
        /// progress.
        /// </summary>
        private UstawieniaSfery _sfera;
        private bool _zmienStatusPolaSlownikowego;
        private List<PoleWlasneSubiektGT> _polaSlownikoweDoZmianyStanu;
        /// <summary>
        /// The constructor does not create this record, so it stays null until it is assigned or
        /// loaded. The dictionary field list in _polaSlownikoweDoZmianyStanu, by contrast, starts
        /// as an empty list.
        /// </summary>
        private RekordSlownikaSubiektGT _nowyStanPolaSlownikowego;
        /// <summary>
        /// The exclusion rules and both flag-mapping lists are created empty by the constructor.
        /// _zmienFlageBazaFlagiUzytkownik is a plain int, so it starts at 0 when nothing sets it.
        /// </summary>
        private List<RegulaFiltrowaniaDlaDokumentuSubiektaGt> _wykluczeniaPobierania;
        private bool _zmianFlage;
        private List<MapowanieDokumentuSubiektGtNaTekst> _flagiDlaDokumentow;
        private bool _zmienFlageBaza;
        private List<MapowanieDokumentuSubiektaGtNaFlage> _zmienFlageBazaFlagi;
        private int _zmienFlageBazaFlagiUzytkownik;

        /// <summary>
        /// The three print switches start false and are not coupled to each other by any setter
        /// here.
        /// </summary>
        private bool _uruchomWydrukDokumentuWNowejInstancji;
        private bool _drukujDokumentWNowejInstancjiBezWyswieetlanaOkna;
        private bool _drukujDokumentKoncowyWNowejInstancji;

        /// <summary>
        /// The Allegro switches start false, and every regex string in this group starts null
        /// because the constructor assigns none of them. The three custom-field lists in this group
        /// are created empty by the constructor.
        /// </summary>
        private bool _nieWstawiajNrLpDoAllegro;
        private bool _wstawNrLpDoAllegroNaPodstawieSello;
        private bool _wstawNrLpDoAllegroNaPodstawieSelloPoZrodlowym;
        private bool _wstawNrLpDoAllegroNaPodstawieDokumentu;
        private bool _loginSprzedajacegoAllegroWKategoriiDokumentu;
        private bool _loginSprzedajacegoWUwagach;
        private string _loginSprzedajacegoWUwagachRegex;
        private bool _loginSprzedajacegoZPolaWlasnego;
        private List<PoleWlasneSubiektGT> _loginSprzedajacegoZPolaWlasnegoPola;
        private string _loginSprzedajacegoZPolaWlasnegoRegex;
        private bool _idSprzedajacegoWPoluWlasnym;
        private string _idSprzedajacegoWPoluWlasnymRegex;
        private List<PoleWlasneSubiektGT> _idSprzedajacegoWPoluWlasnymPola;
        private bool _idTransakcjiAllegroWNrOryginalnym;
        private string _idTransakcjiAllegroWNrOryginalnymRegex;
        private bool _idTransakcjiAllegroWUwagach;
        private string _idTransakcjiAllegroWUwagachRegex;
        private bool _idTransakcjiAllegroZPolaWlasnego;
        private List<PoleWlasneSubiektGT> _idTransakcjiAllegroZPolaWlasnegoPola;
        private string _idTransakcjiAllegroZPolaWlasnegoRegex;


        /// <summary>
        /// The Rest group mirrors the block above. However, its three field lists,
        /// _loginSprzedajacegoRestZPolaWlasnegoPola, _idSprzedajacegoRestWPoluWlasnymPola and
        /// _idTransakcjiAllegroRestZPolaWlasnegoPola, are not created in the constructor and start
        /// as null. Two of its regex fields put Rest after ZPolaWlasnego in their names, and their
        /// properties follow the same spelling.
        /// </summary>
        private bool _wstawNrLpDoAllegroRestNaPodstawieDokumentu;
        private bool _loginSprzedajacegoAllegroRestWKategoriiDokumentu;
        private bool _loginSprzedajacegoRestWUwagach;
        private string _loginSprzedajacegoRestWUwagachRegex;
        private bool _loginSprzedajacegoRestZPolaWlasnego;
        private List<PoleWlasneSubiektGT> _loginSprzedajacegoRestZPolaWlasnegoPola;
        private string _loginSprzedajacegoZPolaWlasnegoRestRegex;
        private bool _idSprzedajacegoRestWPoluWlasnym;
        private string _idSprzedajacegoRestWPoluWlasnymRegex;
        private List<PoleWlasneSubiektGT> _idSprzedajacegoRestWPoluWlasnymPola;


        private bool _idTransakcjiAllegroRestWNrOryginalnym;
        private string _idTransakcjiAllegroRestWNrOryginalnymRegex;

        private bool _idTransakcjiAllegroRestWUwagach;
        private string _idTransakcjiAllegroRestWUwagachRegex;
        private bool _idTransakcjiAllegroRestZPolaWlasnego;
        private List<PoleWlasneSubiektGT> _idTransakcjiAllegroRestZPolaWlasnegoPola;
        private string _idTransakcjiAllegroZPolaWlasnegoRestRegex;

        private bool _nieZmieniajStatusuAllegro;
        private bool _zmienStatusAllegro;
        private StatusZamowieniaEnum _zmienStatusAllegroNa;


        private bool _wstawNrLpDoOstatniejPaczkiSello;


        private bool _dodawajWieloznacznikiPrzyWyszukiwaniuPoNumerze;
        private bool _pobierajOdNajstarszego;

        /// <summary>
        /// Each active selection exists in two list forms, one of strings and one of typed items.
        /// The constructor creates all six lists empty, and no setter keeps the paired lists in
        /// step with each other.
        /// </summary>
        private List<string> _aktywneMagazyny;
        private List<MagazynSubiektGt> _aktywneMagazyny2;
        private List<string> _aktywneFlagi;
        private List<FlagaSubiektGt> _aktywneFlagi2;
        private List<KategoriaSubiektGt> _aktywneKategorie;
        private List<StatusDokumentuSubiektGt> _aktywneStatusyDokumentu;

        /// <summary>
        /// Odczytaj falls back to this constructor when deserialization yields null, so the values
        /// set here are the defaults for a fresh configuration. Each assignment goes through a
        /// setter, but no handler can be attached before construction finishes, so the events
        /// raised here reach no one.
        /// </summary>
        public UstawieniaSubiektGT()
        {
            // These three are the only import switches on by default. Because the fields start
            // false, each of these assignments passes the setter's equality check and really
            // stores true.
            ImportFs = true;
            ImportZk = true;
            ImportPaIm = true;
            // Each exclusion object gets its own instance, so a change to the FS exclusions can
            // never show up in the PaIm exclusions through a shared reference.
            ImportFsWykluczenia = new WykluczenieWyswietlania();
            ImportPaImWykluczenia = new WykluczenieWyswietlania();
            MapowanieAdresuZPolWlasnych = new List<MapowanieAdresuZPolWlasnych>();
            PolaWlasneDoZapisuNrLp = new List<PoleWlasneSubiektGT>();
            MapowaniaMetodZUwagami = new List<MapowanieSterowaniaUwagami>();
            MapowaniaMetodZKredytem = new List<MapowanieSterowaniaKredytem>();
            PozycjePobraniaZKwotyKarty = new List<string>();
            PozycjePobraniaZKwotyKredytu = new List<string>();
            OdroczeniaPobraniaZKredytuKupieckiego = new List<int>();
            PolaWlasneDoPobrania = new List<PoleWlasneSubiektGT>();
            PobranieZPodtytuluWartosci = new List<string>();
            PolaSlownikoweDoZmianyStanu = new List<PoleWlasneSubiektGT>();
            // WstawiajWWybranejKolejnosci starts true, and Dostawy is placed in the first address
            // slot ahead of Glowny.
            WstawiajWWybranejKolejnosci = true;
            PierwszyAdres = TypAdresuSubiektGT.Dostawy;
            DrugiAdres = TypAdresuSubiektGT.Glowny;
            TrzeciAdres = TypAdresuSubiektGT.Glowny;
            // A new UstawieniaSfery is created so that Odczytaj and Zapisz find a non-null Sfera
            // on a fresh object. Its Haslo2 is then whatever UstawieniaSfery itself starts with.
            Sfera = new UstawieniaSfery();
            WykluczeniaPobierania = new List<RegulaFiltrowaniaDlaDokumentuSubiektaGt>();
            FlagiDlaDokumentow = new List<MapowanieDokumentuSubiektGtNaTekst>();
            ZmienFlageBazaFlagi = new List<MapowanieDokumentuSubiektaGtNaFlage>();
            AktywneMagazyny = new List<string>();
            AktywneMagazyny2 = new List<MagazynSubiektGt>();
            AktywneFlagi = new List<string>();
            AktywneFlagi2 = new List<FlagaSubiektGt>();
            AktywneKategorie = new List<KategoriaSubiektGt>();
            AktywneStatusyDokumentu = new List<StatusDokumentuSubiektGt>();
            // These four Allegro field lists are created here, while their Rest counterparts are
            // not created and stay null.
            IdSprzedajacegoWPoluWlasnymPola = new List<PoleWlasneSubiektGT>();
            IdTransakcjiAllegroZPolaWlasnegoPola = new List<PoleWlasneSubiektGT>();
            LoginSprzedajacegoZPolaWlasnegoPola = new List<PoleWlasneSubiektGT>();
            SzukajAdresuEmailWPoluWlasnymPola = new List<PoleWlasneSubiektGT>();
            // Status change is off by default, but Wyslane is preselected so ZmienStatusAllegroNa
            // already has a value when ZmienStatusAllegro is switched on. The setters do not keep
            // these two flags opposite to each other.
            NieZmieniajStatusuAllegro = true;
            ZmienStatusAllegroNa = StatusZamowieniaEnum.Wyslane;
        }

        /// <summary>
        /// This is the only property written with block syntax, but it follows the same rule as the
        /// others: it returns early on an equal value, otherwise it stores the value and then
        /// notifies.
        /// </summary>
        public string NazwaKolumnyZDataUtworzenia
        {
            get { return _nazwaKolumnyZDataUtworzenia; }
            set
            {
                // The comparison is ordinal, so it is case-sensitive and independent of culture.
                // Setting null over null returns early. Setting an empty string over null raises
                // an event, and so does changing "Data" to "data".
                if (string.Equals(_nazwaKolumnyZDataUtworzenia, value, StringComparison.Ordinal)) return;
                // The field is written before OnPropertyChanged is called, so a handler that reads
                // the property back already sees the new value.
                _nazwaKolumnyZDataUtworzenia = value;
                // nameof ties the event's property name to the property itself, so renaming the
                // property keeps the notification in step. A binding must still use the exact
                // name.
                OnPropertyChanged(nameof(NazwaKolumnyZDataUtworzenia));
            }
        }
        /// <summary>
        /// This is the one-line form used by every value-type property. For example, with ImportFs
        /// already true, setting it to true returns at once with no event; setting it to false
        /// stores false and raises PropertyChanged with the name "ImportFs".
        /// </summary>
        public bool ImportFs { get => _importFs; set { if (_importFs == value) return; _importFs = value; OnPropertyChanged(nameof(ImportFs)); } }
        public bool ImportKfs { get => _importKfs; set { if (_importKfs == value) return; _importKfs = value; OnPropertyChanged(nameof(ImportKfs)); } }
        /// <summary>
        /// Reference-type properties compare with the static object.Equals. It treats two nulls as
        /// equal, never throws on null, and otherwise defers to whatever Equals the stored type
        /// defines.
        /// </summary>
        public WykluczenieWyswietlania ImportFsWykluczenia { get => _importFsWykluczenia; set { if (Equals(_importFsWykluczenia, value)) return; _importFsWykluczenia = value; OnPropertyChanged(nameof(ImportFsWykluczenia)); } }
        public bool ImportPaIm { get => _importPaIm; set { if (_importPaIm == value) return; _importPaIm = value; OnPropertyChanged(nameof(ImportPaIm)); } }
        public bool ImportPa { get => _importPa; set { if (_importPa == value) return; _importPa = value; OnPropertyChanged(nameof(ImportPa)); } }
        public WykluczenieWyswietlania ImportPaImWykluczenia { get => _importPaImWykluczenia; set { if (Equals(_importPaImWykluczenia, value)) return; _importPaImWykluczenia = value; OnPropertyChanged(nameof(ImportPaImWykluczenia)); } }
        public bool ImportZk { get => _importZk; set { if (_importZk == value) return; _importZk = value; OnPropertyChanged(nameof(ImportZk)); } }
        public bool CzyTylkoZrealizowaneZk { get => _czyTylkoZrealizowaneZk; set { if (_czyTylkoZrealizowaneZk == value) return; _czyTylkoZrealizowaneZk = value; OnPropertyChanged(nameof(CzyTylkoZrealizowaneZk)); } }
        public bool CzyTylkoNiezrealizowaneZk { get => _czyTylkoNiezrealizowaneZk; set { if (_czyTylkoNiezrealizowaneZk == value) return; _czyTylkoNiezrealizowaneZk = value; OnPropertyChanged(nameof(CzyTylkoNiezrealizowaneZk)); } }
        public bool ImportWz { get => _importWz; set { if (_importWz == value) return; _importWz = value; OnPropertyChanged(nameof(ImportWz)); } }
        public bool ImportWza { get => _importWza; set { if (_importWza == value) return; _importWza = value; OnPropertyChanged(nameof(ImportWza)); } }
        public bool ImportWzv { get => _importWzv; set { if (_importWzv == value) return; _importWzv = value; OnPropertyChanged(nameof(ImportWzv)); } }
        public bool ImportPz { get => _importPz; set { if (_importPz == value) return; _importPz = value; OnPropertyChanged(nameof(ImportPz)); } }
        public bool ImportZd { get => _importZd; set { if (_importZd == value) return; _importZd = value; OnPropertyChanged(nameof(ImportZd)); } }
        public bool ImportPm { get => _importPm; set { if (_importPm == value) return; _importPm = value; OnPropertyChanged(nameof(ImportPm)); } }
        public bool ImportRz { get => _importRz; set { if (_importRz == value) return; _importRz = value; OnPropertyChanged(nameof(ImportRz)); } }
        public bool ImportMm { get => _importMm; set { if (_importMm == value) return; _importMm = value; OnPropertyChanged(nameof(ImportMm)); } }
        public bool ImportFz { get => _importFz; set { if (_importFz == value) return; _importFz = value; OnPropertyChanged(nameof(ImportFz)); } }
        public bool ImportKfz { get => _importKfz; set { if (_importKfz == value) return; _importKfz = value; OnPropertyChanged(nameof(ImportKfz)); } }
        public TypAdresuSubiektGT PierwszyAdres { get => _pierwszyAdres; set { if (_pierwszyAdres == value) return; _pierwszyAdres = value; OnPropertyChanged(nameof(PierwszyAdres)); } }
        public TypAdresuSubiektGT DrugiAdres { get => _drugiAdres; set { if (_drugiAdres == value) return; _drugiAdres = value; OnPropertyChanged(nameof(DrugiAdres)); } }
        public TypAdresuSubiektGT TrzeciAdres { get => _trzeciAdres; set { if (_trzeciAdres == value) return; _trzeciAdres = value; OnPropertyChanged(nameof(TrzeciAdres)); } }
        public bool WstawiajWWybranejKolejnosci { get => _wstawiajWWybranejKolejnosci; set { if (_wstawiajWWybranejKolejnosci == value) return; _wstawiajWWybranejKolejnosci = value; OnPropertyChanged(nameof(WstawiajWWybranejKolejnosci)); } }
        public bool PytajOWyborAdresu { get => _pytajOWyborAdresu; set { if (_pytajOWyborAdresu == value) return; _pytajOWyborAdresu = value; OnPropertyChanged(nameof(PytajOWyborAdresu)); } }
        public bool PytajValrelioPierwszyAdresBledny { get => _pytajValrelioPierwszyAdresBledny; set { if (_pytajValrelioPierwszyAdresBledny == value) return; _pytajValrelioPierwszyAdresBledny = value; OnPropertyChanged(nameof(PytajValrelioPierwszyAdresBledny)); } }
        public bool UstawiajPierwszyAdres { get => _ustawiajPierwszyAdres; set { if (_ustawiajPierwszyAdres == value) return; _ustawiajPierwszyAdres = value; OnPropertyChanged(nameof(UstawiajPierwszyAdres)); } }
        /// <summary>
        /// List&lt;T&gt; does not override Equals, so this check compares references. Assigning a
        /// different list with the same items raises an event, while Add or Remove on the current
        /// list raises none.
        /// </summary>
        public List<MapowanieAdresuZPolWlasnych> MapowanieAdresuZPolWlasnych { get => _mapowanieAdresuZPolWlasnych; set { if (Equals(_mapowanieAdresuZPolWlasnych, value)) return; _mapowanieAdresuZPolWlasnych = value; OnPropertyChanged(nameof(MapowanieAdresuZPolWlasnych)); } }
        public bool UzywajNazwyPelnej { get => _uzywajNazwyPelnej; set { if (_uzywajNazwyPelnej == value) return; _uzywajNazwyPelnej = value; OnPropertyChanged(nameof(UzywajNazwyPelnej)); } }
        public bool NieSzukajAdresuEmail { get => _nieSzukajAdresuEmail; set { if (_nieSzukajAdresuEmail == value) return; _nieSzukajAdresuEmail = value; OnPropertyChanged(nameof(NieSzukajAdresuEmail)); } }
        public bool SzukajAdresuEmailWUwagach { get => _szukajAdresuEmailWUwagach; set { if (_szukajAdresuEmailWUwagach == value) return; _szukajAdresuEmailWUwagach = value; OnPropertyChanged(nameof(SzukajAdresuEmailWUwagach)); } }
        /// <summary>
        /// The regex properties store pattern text only and compare it ordinally. Nothing here
        /// checks that the text is a valid pattern.
        /// </summary>
        public string SzukajAdresuEmailWUwagachRegex { get => _szukajAdresuEmailWUwagachRegex; set { if (string.Equals(_szukajAdresuEmailWUwagachRegex, value, StringComparison.Ordinal)) return; _szukajAdresuEmailWUwagachRegex = value; OnPropertyChanged(nameof(SzukajAdresuEmailWUwagachRegex)); } }
        public bool SzukajAdresuEmailWPoluWlasnym { get => _szukajAdresuEmailWPoluWlasnym; set { if (_szukajAdresuEmailWPoluWlasnym == value) return; _szukajAdresuEmailWPoluWlasnym = value; OnPropertyChanged(nameof(SzukajAdresuEmailWPoluWlasnym)); } }
        public List<PoleWlasneSubiektGT> SzukajAdresuEmailWPoluWlasnymPola { get => _szukajAdresuEmailWPoluWlasnymPola; set { if (Equals(_szukajAdresuEmailWPoluWlasnymPola, value)) return; _szukajAdresuEmailWPoluWlasnymPola = value; OnPropertyChanged(nameof(SzukajAdresuEmailWPoluWlasnymPola)); } }
        public string SzukajAdresuEmailWPoluWlasnymRegex { get => _szukajAdresuEmailWPoluWlasnymRegex; set { if (string.Equals(_szukajAdresuEmailWPoluWlasnymRegex, value, StringComparison.Ordinal)) return; _szukajAdresuEmailWPoluWlasnymRegex = value; OnPropertyChanged(nameof(SzukajAdresuEmailWPoluWlasnymRegex)); } }
        public bool ZapisujNrLpWUwagach { get => _zapisujNrLpWUwagach; set { if (_zapisujNrLpWUwagach == value) return; _zapisujNrLpWUwagach = value; OnPropertyChanged(nameof(ZapisujNrLpWUwagach)); } }
        public bool ZapisujNrLpWUwagachZData { get => _zapisujNrLpWUwagachZData; set { if (_zapisujNrLpWUwagachZData == value) return; _zapisujNrLpWUwagachZData = value; OnPropertyChanged(nameof(ZapisujNrLpWUwagachZData)); } }
        public bool ZapisujNrLpWUwagachZCzasem { get => _zapisujNrLpWUwagachZCzasem; set { if (_zapisujNrLpWUwagachZCzasem == value) return; _zapisujNrLpWUwagachZCzasem = value; OnPropertyChanged(nameof(ZapisujNrLpWUwagachZCzasem)); } }
        public bool ZapisujNrLpWPodtytule { get => _zapisujNrLpWPodtytule; set { if (_zapisujNrLpWPodtytule == value) return; _zapisujNrLpWPodtytule = value; OnPropertyChanged(nameof(ZapisujNrLpWPodtytule)); } }
        public bool ZapisujNrLpWPoluWlasnym { get => _zapisujNrLpWPoluWlasnym; set { if (_zapisujNrLpWPoluWlasnym == value) return; _zapisujNrLpWPoluWlasnym = value; OnPropertyChanged(nameof(ZapisujNrLpWPoluWlasnym)); } }
        public bool ZapisujNrLpWPoluWlasnymZeSfera { get => _zapisujNrLpWPoluWlasnymZeSfera; set { if (_zapisujNrLpWPoluWlasnymZeSfera == value) return; _zapisujNrLpWPoluWlasnymZeSfera = value; OnPropertyChanged(nameof(ZapisujNrLpWPoluWlasnymZeSfera)); } }
        public bool ZapisujNrLpWPoluWlasnymZDodaniem { get => _zapisujNrLpWPoluWlasnymZDodaniem; set { if (_zapisujNrLpWPoluWlasnymZDodaniem == value) return; _zapisujNrLpWPoluWlasnymZDodaniem = value; OnPropertyChanged(nameof(ZapisujNrLpWPoluWlasnymZDodaniem)); } }
        public bool NieZapisujNrLP { get => _nieZapisujNrLP; set { if (_nieZapisujNrLP == value) return; _nieZapisujNrLP = value; OnPropertyChanged(nameof(NieZapisujNrLP)); } }
        public List<PoleWlasneSubiektGT> PolaWlasneDoZapisuNrLp { get => _polaWlasneDoZapisuNrLp; set { if (Equals(_polaWlasneDoZapisuNrLp, value)) return; _polaWlasneDoZapisuNrLp = value; OnPropertyChanged(nameof(PolaWlasneDoZapisuNrLp)); } }
        public bool WstawNumerLpDoDokumentuZrodlowego { get => _wstawNumerLpDoDokumentuZrodlowego; set { if (_wstawNumerLpDoDokumentuZrodlowego == value) return; _wstawNumerLpDoDokumentuZrodlowego = value; OnPropertyChanged(nameof(WstawNumerLpDoDokumentuZrodlowego)); } }
        public bool WstawNumerLpDoDokumentuKoncowego { get => _wstawNumerLpDoDokumentuKoncowego; set { if (_wstawNumerLpDoDokumentuKoncowego == value) return; _wstawNumerLpDoDokumentuKoncowego = value; OnPropertyChanged(nameof(WstawNumerLpDoDokumentuKoncowego)); } }

        public bool NieZapisujLinkuTrackingu { get => _nieZapisujLinkuTrackingu; set { if (_nieZapisujLinkuTrackingu == value) return; _nieZapisujLinkuTrackingu = value; OnPropertyChanged(nameof(NieZapisujLinkuTrackingu)); } }

        public bool ZapisujLinkTrackinguWPoluWlasnym { get => _zapisujLinkTrackinguWPoluWlasnym; set { if (_zapisujLinkTrackinguWPoluWlasnym == value) return; _zapisujLinkTrackinguWPoluWlasnym = value; OnPropertyChanged(nameof(ZapisujLinkTrackinguWPoluWlasnym)); } }
        public List<PoleWlasneSubiektGT> PolaWlasneDoZapisuLinkuTrackingu { get => _polaWlasneDoZapisuLinkuTrackingu; set { if (Equals(_polaWlasneDoZapisuLinkuTrackingu, value)) return; _polaWlasneDoZapisuLinkuTrackingu = value; OnPropertyChanged(nameof(PolaWlasneDoZapisuLinkuTrackingu)); } }
        public bool ZapisEtykietyPoUtworzeniu { get => _zapisEtykietyPoUtworzeniu; set { if (_zapisEtykietyPoUtworzeniu == value) return; _zapisEtykietyPoUtworzeniu = value; OnPropertyChanged(nameof(ZapisEtykietyPoUtworzeniu)); } }
        /// <summary>
        /// These two properties start with a lowercase letter. nameof passes that exact spelling in
        /// the event, so bindings and serialized names have to use it as written.
        /// </summary>
        public bool zapisEtykietyNumerDokumentuWNazwie { get => _zapisEtykietyNumerDokumentuWNazwie; set { if (_zapisEtykietyNumerDokumentuWNazwie == value) return; _zapisEtykietyNumerDokumentuWNazwie = value; OnPropertyChanged(nameof(zapisEtykietyNumerDokumentuWNazwie)); } }
        public bool zapisEtykietyNumerDokumentuKoncowegoWNazwie { get => _zapisEtykietyNumerDokumentuKoncowegoWNazwie; set { if (_zapisEtykietyNumerDokumentuKoncowegoWNazwie == value) return; _zapisEtykietyNumerDokumentuKoncowegoWNazwie = value; OnPropertyChanged(nameof(zapisEtykietyNumerDokumentuKoncowegoWNazwie)); } }
        public bool ZapisEtykietyNumerListuWNazwie { get => _zapisEtykietyNumerListuWNazwie; set { if (_zapisEtykietyNumerListuWNazwie == value) return; _zapisEtykietyNumerListuWNazwie = value; OnPropertyChanged(nameof(ZapisEtykietyNumerListuWNazwie)); } }
        public string ZapisEtykietySciezkaKatalogu { get => _zapisEtykietySciezkaKatalogu; set { if (string.Equals(_zapisEtykietySciezkaKatalogu, value, StringComparison.Ordinal)) return; _zapisEtykietySciezkaKatalogu = value; OnPropertyChanged(nameof(ZapisEtykietySciezkaKatalogu)); } }
        public bool SterowanieUwagami { get => _sterowanieUwagami; set { if (_sterowanieUwagami == value) return; _sterowanieUwagami = value; OnPropertyChanged(nameof(SterowanieUwagami)); } }
        public List<MapowanieSterowaniaUwagami> MapowaniaMetodZUwagami { get => _mapowaniaMetodZUwagami; set { if (Equals(_mapowaniaMetodZUwagami, value)) return; _mapowaniaMetodZUwagami = value; OnPropertyChanged(nameof(MapowaniaMetodZUwagami)); } }
        public bool SterowanieKredytem { get => _sterowanieKredytem; set { if (_sterowanieKredytem == value) return; _sterowanieKredytem = value; OnPropertyChanged(nameof(SterowanieKredytem)); } }
        public List<MapowanieSterowaniaKredytem> MapowaniaMetodZKredytem { get => _mapowaniaMetodZKredytem; set { if (Equals(_mapowaniaMetodZKredytem, value)) return; _mapowaniaMetodZKredytem = value; OnPropertyChanged(nameof(MapowaniaMetodZKredytem)); } }
        public bool IgnorujPelnyAdres { get => _ignorujPelnyAdres; set { if (_ignorujPelnyAdres == value) return; _ignorujPelnyAdres = value; OnPropertyChanged(nameof(IgnorujPelnyAdres)); } }
        public bool PobranieZKwotyGotowki { get => _pobranieZKwotyGotowki; set { if (_pobranieZKwotyGotowki == value) return; _pobranieZKwotyGotowki = value; OnPropertyChanged(nameof(PobranieZKwotyGotowki)); } }
        public bool PobranieZKwotyKarty { get => _pobranieZKwotyKarty; set { if (_pobranieZKwotyKarty == value) return; _pobranieZKwotyKarty = value; OnPropertyChanged(nameof(PobranieZKwotyKarty)); } }
        public List<string> PozycjePobraniaZKwotyKarty { get => _pozycjePobraniaZKwotyKarty; set { if (Equals(_pozycjePobraniaZKwotyKarty, value)) return; _pozycjePobraniaZKwotyKarty = value; OnPropertyChanged(nameof(PozycjePobraniaZKwotyKarty)); } }
        public bool PobranieZKwotyKredytu { get => _pobranieZKwotyKredytu; set { if (_pobranieZKwotyKredytu == value) return; _pobranieZKwotyKredytu = value; OnPropertyChanged(nameof(PobranieZKwotyKredytu)); } }
        public List<string> PozycjePobraniaZKwotyKredytu { get => _pozycjePobraniaZKwotyKredytu; set { if (Equals(_pozycjePobraniaZKwotyKredytu, value)) return; _pozycjePobraniaZKwotyKredytu = value; OnPropertyChanged(nameof(PozycjePobraniaZKwotyKredytu)); } }
        public bool PobranieZKredytuKupieckiego { get => _pobranieZKredytuKupieckiego; set { if (_pobranieZKredytuKupieckiego == value) return; _pobranieZKredytuKupieckiego = value; OnPropertyChanged(nameof(PobranieZKredytuKupieckiego)); } }
        /// <summary>
        /// The deferrals are stored as plain ints, and the setter only checks the list reference.
        /// Duplicate or negative numbers in the list are not filtered here.
        /// </summary>
        public List<int> OdroczeniaPobraniaZKredytuKupieckiego { get => _odroczeniaPobraniaZKredytuKupieckiego; set { if (Equals(_odroczeniaPobraniaZKredytuKupieckiego, value)) return; _odroczeniaPobraniaZKredytuKupieckiego = value; OnPropertyChanged(nameof(OdroczeniaPobraniaZKredytuKupieckiego)); } }
        public bool PobranieZPolaWlasnego { get => _pobranieZPolaWlasnego; set { if (_pobranieZPolaWlasnego == value) return; _pobranieZPolaWlasnego = value; OnPropertyChanged(nameof(PobranieZPolaWlasnego)); } }
        public List<PoleWlasneSubiektGT> PolaWlasneDoPobrania { get => _polaWlasneDoPobrania; set { if (Equals(_polaWlasneDoPobrania, value)) return; _polaWlasneDoPobrania = value; OnPropertyChanged(nameof(PolaWlasneDoPobrania)); } }
        public bool PobranieZPodtytulu { get => _pobranieZPodtytulu; set { if (_pobranieZPodtytulu == value) return; _pobranieZPodtytulu = value; OnPropertyChanged(nameof(PobranieZPodtytulu)); } }
        public List<string> PobranieZPodtytuluWartosci { get => _pobranieZPodtytuluWartosci; set { if (Equals(_pobranieZPodtytuluWartosci, value)) return; _pobranieZPodtytuluWartosci = value; OnPropertyChanged(nameof(PobranieZPodtytuluWartosci)); } }
        public bool NieWyznaczajPobrania { get => _nieWyznaczajPobrania; set { if (_nieWyznaczajPobrania == value) return; _nieWyznaczajPobrania = value; OnPropertyChanged(nameof(NieWyznaczajPobrania)); } }
        /// <summary>
        /// If Sfera is replaced by another object, Zapisz works on whichever instance is assigned
        /// when it starts. It captures that reference before it changes anything.
        /// </summary>
        public UstawieniaSfery Sfera { get => _sfera; set { if (Equals(_sfera, value)) return; _sfera = value; OnPropertyChanged(nameof(Sfera)); } }
        public bool ZmienStatusPolaSlownikowego { get => _zmienStatusPolaSlownikowego; set { if (_zmienStatusPolaSlownikowego == value) return; _zmienStatusPolaSlownikowego = value; OnPropertyChanged(nameof(ZmienStatusPolaSlownikowego)); } }
        public List<PoleWlasneSubiektGT> PolaSlownikoweDoZmianyStanu { get => _polaSlownikoweDoZmianyStanu; set { if (Equals(_polaSlownikoweDoZmianyStanu, value)) return; _polaSlownikoweDoZmianyStanu = value; OnPropertyChanged(nameof(PolaSlownikoweDoZmianyStanu)); } }
        public RekordSlownikaSubiektGT NowyStanPolaSlownikowego { get => _nowyStanPolaSlownikowego; set { if (Equals(_nowyStanPolaSlownikowego, value)) return; _nowyStanPolaSlownikowego = value; OnPropertyChanged(nameof(NowyStanPolaSlownikowego)); } }
        public List<RegulaFiltrowaniaDlaDokumentuSubiektaGt> WykluczeniaPobierania { get => _wykluczeniaPobierania; set { if (Equals(_wykluczeniaPobierania, value)) return; _wykluczeniaPobierania = value; OnPropertyChanged(nameof(WykluczeniaPobierania)); } }
        public bool ZmianFlage { get => _zmianFlage; set { if (_zmianFlage == value) return; _zmianFlage = value; OnPropertyChanged(nameof(ZmianFlage)); } }
        public List<MapowanieDokumentuSubiektGtNaTekst> FlagiDlaDokumentow { get => _flagiDlaDokumentow; set { if (Equals(_flagiDlaDokumentow, value)) return; _flagiDlaDokumentow = value; OnPropertyChanged(nameof(FlagiDlaDokumentow)); } }
        public bool ZmienFlageBaza { get => _zmienFlageBaza; set { if (_zmienFlageBaza == value) return; _zmienFlageBaza = value; OnPropertyChanged(nameof(ZmienFlageBaza)); } }
        public List<MapowanieDokumentuSubiektaGtNaFlage> ZmienFlageBazaFlagi { get => _zmienFlageBazaFlagi; set { if (Equals(_zmienFlageBazaFlagi, value)) return; _zmienFlageBazaFlagi = value; OnPropertyChanged(nameof(ZmienFlageBazaFlagi)); } }
        /// <summary>
        /// This is a plain int with no range check. Any value, including 0 or a negative number, is
        /// stored and notified when it differs from the current one.
        /// </summary>
        public int ZmienFlageBazaFlagiUzytkownik { get => _zmienFlageBazaFlagiUzytkownik; set { if (_zmienFlageBazaFlagiUzytkownik == value) return; _zmienFlageBazaFlagiUzytkownik = value; OnPropertyChanged(nameof(ZmienFlageBazaFlagiUzytkownik)); } }

        public bool UruchomWydrukDokumentuWNowejInstancji { get => _uruchomWydrukDokumentuWNowejInstancji; set { if (_uruchomWydrukDokumentuWNowejInstancji == value) return; _uruchomWydrukDokumentuWNowejInstancji = value; OnPropertyChanged(nameof(UruchomWydrukDokumentuWNowejInstancji)); } }
        public bool DrukujDokumentWNowejInstancjiBezWyswieetlanaOkna { get => _drukujDokumentWNowejInstancjiBezWyswieetlanaOkna; set { if (_drukujDokumentWNowejInstancjiBezWyswieetlanaOkna == value) return; _drukujDokumentWNowejInstancjiBezWyswieetlanaOkna = value; OnPropertyChanged(nameof(DrukujDokumentWNowejInstancjiBezWyswieetlanaOkna)); } }
        public bool DrukujDokumentKoncowyWNowejInstancji { get => _drukujDokumentKoncowyWNowejInstancji; set { if (_drukujDokumentKoncowyWNowejInstancji == value) return; _drukujDokumentKoncowyWNowejInstancji = value; OnPropertyChanged(nameof(DrukujDokumentKoncowyWNowejInstancji)); } }

        public bool NieWstawiajNrLpDoAllegro { get => _nieWstawiajNrLpDoAllegro; set { if (_nieWstawiajNrLpDoAllegro == value) return; _nieWstawiajNrLpDoAllegro = value; OnPropertyChanged(nameof(NieWstawiajNrLpDoAllegro)); } }
        public bool WstawNrLpDoAllegroNaPodstawieSello { get => _wstawNrLpDoAllegroNaPodstawieSello; set { if (_wstawNrLpDoAllegroNaPodstawieSello == value) return; _wstawNrLpDoAllegroNaPodstawieSello = value; OnPropertyChanged(nameof(WstawNrLpDoAllegroNaPodstawieSello)); } }
        public bool WstawNrLpDoAllegroNaPodstawieSelloPoZrodlowym { get => _wstawNrLpDoAllegroNaPodstawieSelloPoZrodlowym; set { if (_wstawNrLpDoAllegroNaPodstawieSelloPoZrodlowym == value) return; _wstawNrLpDoAllegroNaPodstawieSelloPoZrodlowym = value; OnPropertyChanged(nameof(WstawNrLpDoAllegroNaPodstawieSelloPoZrodlowym)); } }
        public bool WstawNrLpDoAllegroNaPodstawieDokumentu { get => _wstawNrLpDoAllegroNaPodstawieDokumentu; set { if (_wstawNrLpDoAllegroNaPodstawieDokumentu == value) return; _wstawNrLpDoAllegroNaPodstawieDokumentu = value; OnPropertyChanged(nameof(WstawNrLpDoAllegroNaPodstawieDokumentu)); } }
        public bool LoginSprzedajacegoAllegroWKategoriiDokumentu { get => _loginSprzedajacegoAllegroWKategoriiDokumentu; set { if (_loginSprzedajacegoAllegroWKategoriiDokumentu == value) return; _loginSprzedajacegoAllegroWKategoriiDokumentu = value; OnPropertyChanged(nameof(LoginSprzedajacegoAllegroWKategoriiDokumentu)); } }
        public bool LoginSprzedajacegoWUwagach { get => _loginSprzedajacegoWUwagach; set { if (_loginSprzedajacegoWUwagach == value) return; _loginSprzedajacegoWUwagach = value; OnPropertyChanged(nameof(LoginSprzedajacegoWUwagach)); } }
        public string LoginSprzedajacegoWUwagachRegex { get => _loginSprzedajacegoWUwagachRegex; set { if (string.Equals(_loginSprzedajacegoWUwagachRegex, value, StringComparison.Ordinal)) return; _loginSprzedajacegoWUwagachRegex = value; OnPropertyChanged(nameof(LoginSprzedajacegoWUwagachRegex)); } }
        public bool LoginSprzedajacegoZPolaWlasnego { get => _loginSprzedajacegoZPolaWlasnego; set { if (_loginSprzedajacegoZPolaWlasnego == value) return; _loginSprzedajacegoZPolaWlasnego = value; OnPropertyChanged(nameof(LoginSprzedajacegoZPolaWlasnego)); } }
        public List<PoleWlasneSubiektGT> LoginSprzedajacegoZPolaWlasnegoPola { get => _loginSprzedajacegoZPolaWlasnegoPola; set { if (Equals(_loginSprzedajacegoZPolaWlasnegoPola, value)) return; _loginSprzedajacegoZPolaWlasnegoPola = value; OnPropertyChanged(nameof(LoginSprzedajacegoZPolaWlasnegoPola)); } }
        public string LoginSprzedajacegoZPolaWlasnegoRegex { get => _loginSprzedajacegoZPolaWlasnegoRegex; set { if (string.Equals(_loginSprzedajacegoZPolaWlasnegoRegex, value, StringComparison.Ordinal)) return; _loginSprzedajacegoZPolaWlasnegoRegex = value; OnPropertyChanged(nameof(LoginSprzedajacegoZPolaWlasnegoRegex)); } }
        public bool IdSprzedajacegoWPoluWlasnym { get => _idSprzedajacegoWPoluWlasnym; set { if (_idSprzedajacegoWPoluWlasnym == value) return; _idSprzedajacegoWPoluWlasnym = value; OnPropertyChanged(nameof(IdSprzedajacegoWPoluWlasnym)); } }
        public string IdSprzedajacegoWPoluWlasnymRegex { get => _idSprzedajacegoWPoluWlasnymRegex; set { if (string.Equals(_idSprzedajacegoWPoluWlasnymRegex, value, StringComparison.Ordinal)) return; _idSprzedajacegoWPoluWlasnymRegex = value; OnPropertyChanged(nameof(IdSprzedajacegoWPoluWlasnymRegex)); } }
        public List<PoleWlasneSubiektGT> IdSprzedajacegoWPoluWlasnymPola { get => _idSprzedajacegoWPoluWlasnymPola; set { if (Equals(_idSprzedajacegoWPoluWlasnymPola, value)) return; _idSprzedajacegoWPoluWlasnymPola = value; OnPropertyChanged(nameof(IdSprzedajacegoWPoluWlasnymPola)); } }
        public bool IdTransakcjiAllegroWNrOryginalnym { get => _idTransakcjiAllegroWNrOryginalnym; set { if (_idTransakcjiAllegroWNrOryginalnym == value) return; _idTransakcjiAllegroWNrOryginalnym = value; OnPropertyChanged(nameof(IdTransakcjiAllegroWNrOryginalnym)); } }
        public string IdTransakcjiAllegroWNrOryginalnymRegex { get => _idTransakcjiAllegroWNrOryginalnymRegex; set { if (string.Equals(_idTransakcjiAllegroWNrOryginalnymRegex, value, StringComparison.Ordinal)) return; _idTransakcjiAllegroWNrOryginalnymRegex = value; OnPropertyChanged(nameof(IdTransakcjiAllegroWNrOryginalnymRegex)); } }
        public bool IdTransakcjiAllegroWUwagach { get => _idTransakcjiAllegroWUwagach; set { if (_idTransakcjiAllegroWUwagach == value) return; _idTransakcjiAllegroWUwagach = value; OnPropertyChanged(nameof(IdTransakcjiAllegroWUwagach)); } }
        public string IdTransakcjiAllegroWUwagachRegex { get => _idTransakcjiAllegroWUwagachRegex; set { if (string.Equals(_idTransakcjiAllegroWUwagachRegex, value, StringComparison.Ordinal)) return; _idTransakcjiAllegroWUwagachRegex = value; OnPropertyChanged(nameof(IdTransakcjiAllegroWUwagachRegex)); } }
        public bool IdTransakcjiAllegroZPolaWlasnego { get => _idTransakcjiAllegroZPolaWlasnego; set { if (_idTransakcjiAllegroZPolaWlasnego == value) return; _idTransakcjiAllegroZPolaWlasnego = value; OnPropertyChanged(nameof(IdTransakcjiAllegroZPolaWlasnego)); } }
        public List<PoleWlasneSubiektGT> IdTransakcjiAllegroZPolaWlasnegoPola { get => _idTransakcjiAllegroZPolaWlasnegoPola; set { if (Equals(_idTransakcjiAllegroZPolaWlasnegoPola, value)) return; _idTransakcjiAllegroZPolaWlasnegoPola = value; OnPropertyChanged(nameof(IdTransakcjiAllegroZPolaWlasnegoPola)); } }
        public string IdTransakcjiAllegroZPolaWlasnegoRegex { get => _idTransakcjiAllegroZPolaWlasnegoRegex; set { if (string.Equals(_idTransakcjiAllegroZPolaWlasnegoRegex, value, StringComparison.Ordinal)) return; _idTransakcjiAllegroZPolaWlasnegoRegex = value; OnPropertyChanged(nameof(IdTransakcjiAllegroZPolaWlasnegoRegex)); } }


        public bool WstawNrLpDoAllegroRestNaPodstawieDokumentu { get => _wstawNrLpDoAllegroRestNaPodstawieDokumentu; set { if (_wstawNrLpDoAllegroRestNaPodstawieDokumentu == value) return; _wstawNrLpDoAllegroRestNaPodstawieDokumentu = value; OnPropertyChanged(nameof(WstawNrLpDoAllegroRestNaPodstawieDokumentu)); } }
        public bool LoginSprzedajacegoAllegroRestWKategoriiDokumentu { get => _loginSprzedajacegoAllegroRestWKategoriiDokumentu; set { if (_loginSprzedajacegoAllegroRestWKategoriiDokumentu == value) return; _loginSprzedajacegoAllegroRestWKategoriiDokumentu = value; OnPropertyChanged(nameof(LoginSprzedajacegoAllegroRestWKategoriiDokumentu)); } }
        public bool LoginSprzedajacegoRestWUwagach { get => _loginSprzedajacegoRestWUwagach; set { if (_loginSprzedajacegoRestWUwagach == value) return; _loginSprzedajacegoRestWUwagach = value; OnPropertyChanged(nameof(LoginSprzedajacegoRestWUwagach)); } }
        public string LoginSprzedajacegoRestWUwagachRegex { get => _loginSprzedajacegoRestWUwagachRegex; set { if (string.Equals(_loginSprzedajacegoRestWUwagachRegex, value, StringComparison.Ordinal)) return; _loginSprzedajacegoRestWUwagachRegex = value; OnPropertyChanged(nameof(LoginSprzedajacegoRestWUwagachRegex)); } }
        public bool LoginSprzedajacegoRestZPolaWlasnego { get => _loginSprzedajacegoRestZPolaWlasnego; set { if (_loginSprzedajacegoRestZPolaWlasnego == value) return; _loginSprzedajacegoRestZPolaWlasnego = value; OnPropertyChanged(nameof(LoginSprzedajacegoRestZPolaWlasnego)); } }
        public List<PoleWlasneSubiektGT> LoginSprzedajacegoRestZPolaWlasnegoPola { get => _loginSprzedajacegoRestZPolaWlasnegoPola; set { if (Equals(_loginSprzedajacegoRestZPolaWlasnegoPola, value)) return; _loginSprzedajacegoRestZPolaWlasnegoPola = value; OnPropertyChanged(nameof(LoginSprzedajacegoRestZPolaWlasnegoPola)); } }
        public string LoginSprzedajacegoZPolaWlasnegoRestRegex { get => _loginSprzedajacegoZPolaWlasnegoRestRegex; set { if (string.Equals(_loginSprzedajacegoZPolaWlasnegoRestRegex, value, StringComparison.Ordinal)) return; _loginSprzedajacegoZPolaWlasnegoRestRegex = value; OnPropertyChanged(nameof(LoginSprzedajacegoZPolaWlasnegoRestRegex)); } }
        public bool IdSprzedajacegoRestWPoluWlasnym { get => _idSprzedajacegoRestWPoluWlasnym; set { if (_idSprzedajacegoRestWPoluWlasnym == value) return; _idSprzedajacegoRestWPoluWlasnym = value; OnPropertyChanged(nameof(IdSprzedajacegoRestWPoluWlasnym)); } }
        public string IdSprzedajacegoRestWPoluWlasnymRegex { get => _idSprzedajacegoRestWPoluWlasnymRegex; set { if (string.Equals(_idSprzedajacegoRestWPoluWlasnymRegex, value, StringComparison.Ordinal)) return; _idSprzedajacegoRestWPoluWlasnymRegex = value; OnPropertyChanged(nameof(IdSprzedajacegoRestWPoluWlasnymRegex)); } }
        public List<PoleWlasneSubiektGT> IdSprzedajacegoRestWPoluWlasnymPola { get => _idSprzedajacegoRestWPoluWlasnymPola; set { if (Equals(_idSprzedajacegoRestWPoluWlasnymPola, value)) return; _idSprzedajacegoRestWPoluWlasnymPola = value; OnPropertyChanged(nameof(IdSprzedajacegoRestWPoluWlasnymPola)); } }
        /// <summary>
        /// The WNrOryginalnym, WUwagach and ZPolaWlasnego switches for the Rest transaction id are
        /// independent of each other and of their non-Rest counterparts above. Each one has its own
        /// regex string.
        /// </summary>
        public bool IdTransakcjiAllegroRestWNrOryginalnym { get => _idTransakcjiAllegroRestWNrOryginalnym; set { if (_idTransakcjiAllegroRestWNrOryginalnym == value) return; _idTransakcjiAllegroRestWNrOryginalnym = value; OnPropertyChanged(nameof(IdTransakcjiAllegroRestWNrOryginalnym)); } }
        public string IdTransakcjiAllegroRestWNrOryginalnymRegex { get => _idTransakcjiAllegroRestWNrOryginalnymRegex; set { if (string.Equals(_idTransakcjiAllegroRestWNrOryginalnymRegex, value, StringComparison.Ordinal)) return; _idTransakcjiAllegroRestWNrOryginalnymRegex = value; OnPropertyChanged(nameof(IdTransakcjiAllegroRestWNrOryginalnymRegex)); } }
        public bool IdTransakcjiAllegroRestWUwagach { get => _idTransakcjiAllegroRestWUwagach; set { if (_idTransakcjiAllegroRestWUwagach == value) return; _idTransakcjiAllegroRestWUwagach = value; OnPropertyChanged(nameof(IdTransakcjiAllegroRestWUwagach)); } }
        public string IdTransakcjiAllegroRestWUwagachRegex { get => _idTransakcjiAllegroRestWUwagachRegex; set { if (string.Equals(_idTransakcjiAllegroRestWUwagachRegex, value, StringComparison.Ordinal)) return; _idTransakcjiAllegroRestWUwagachRegex = value; OnPropertyChanged(nameof(IdTransakcjiAllegroRestWUwagachRegex)); } }
        public bool IdTransakcjiAllegroRestZPolaWlasnego { get => _idTransakcjiAllegroRestZPolaWlasnego; set { if (_idTransakcjiAllegroRestZPolaWlasnego == value) return; _idTransakcjiAllegroRestZPolaWlasnego = value; OnPropertyChanged(nameof(IdTransakcjiAllegroRestZPolaWlasnego)); } }
        public List<PoleWlasneSubiektGT> IdTransakcjiAllegroRestZPolaWlasnegoPola { get => _idTransakcjiAllegroRestZPolaWlasnegoPola; set { if (Equals(_idTransakcjiAllegroRestZPolaWlasnegoPola, value)) return; _idTransakcjiAllegroRestZPolaWlasnegoPola = value; OnPropertyChanged(nameof(IdTransakcjiAllegroRestZPolaWlasnegoPola)); } }
        public string IdTransakcjiAllegroZPolaWlasnegoRestRegex { get => _idTransakcjiAllegroZPolaWlasnegoRestRegex; set { if (string.Equals(_idTransakcjiAllegroZPolaWlasnegoRestRegex, value, StringComparison.Ordinal)) return; _idTransakcjiAllegroZPolaWlasnegoRestRegex = value; OnPropertyChanged(nameof(IdTransakcjiAllegroZPolaWlasnegoRestRegex)); } }
        public bool NieZmieniajStatusuAllegro { get => _nieZmieniajStatusuAllegro; set { if (_nieZmieniajStatusuAllegro == value) return; _nieZmieniajStatusuAllegro = value; OnPropertyChanged(nameof(NieZmieniajStatusuAllegro)); } }
        public bool ZmienStatusAllegro { get => _zmienStatusAllegro; set { if (_zmienStatusAllegro == value) return; _zmienStatusAllegro = value; OnPropertyChanged(nameof(ZmienStatusAllegro)); } }
        public StatusZamowieniaEnum ZmienStatusAllegroNa { get => _zmienStatusAllegroNa; set { if (_zmienStatusAllegroNa == value) return; _zmienStatusAllegroNa = value; OnPropertyChanged(nameof(ZmienStatusAllegroNa)); } }

        /// <summary>
        /// This is stored like the other switches, with no link to
        /// WstawNrLpDoAllegroNaPodstawieSello or the other NrLp flags.
        /// </summary>
        public bool WstawNrLpDoOstatniejPaczkiSello { get => _wstawNrLpDoOstatniejPaczkiSello; set { if (_wstawNrLpDoOstatniejPaczkiSello == value) return; _wstawNrLpDoOstatniejPaczkiSello = value; OnPropertyChanged(nameof(WstawNrLpDoOstatniejPaczkiSello)); } }
        public bool DodawajWieloznacznikiPrzyWyszukiwaniuPoNumerze { get => _dodawajWieloznacznikiPrzyWyszukiwaniuPoNumerze; set { if (_dodawajWieloznacznikiPrzyWyszukiwaniuPoNumerze == value) return; _dodawajWieloznacznikiPrzyWyszukiwaniuPoNumerze = value; OnPropertyChanged(nameof(DodawajWieloznacznikiPrzyWyszukiwaniuPoNumerze)); } }
        public bool PobierajOdNajstarszego { get => _pobierajOdNajstarszego; set { if (_pobierajOdNajstarszego == value) return; _pobierajOdNajstarszego = value; OnPropertyChanged(nameof(PobierajOdNajstarszego)); } }

        /// <summary>
        /// All six active-selection properties compare list references only, so in-place edits to
        /// their contents raise no event.
        /// </summary>
        public List<string> AktywneMagazyny { get => _aktywneMagazyny; set { if (Equals(_aktywneMagazyny, value)) return; _aktywneMagazyny = value; OnPropertyChanged(nameof(AktywneMagazyny)); } }
        public List<MagazynSubiektGt> AktywneMagazyny2 { get => _aktywneMagazyny2; set { if (Equals(_aktywneMagazyny2, value)) return; _aktywneMagazyny2 = value; OnPropertyChanged(nameof(AktywneMagazyny2)); } }
        public List<string> AktywneFlagi { get => _aktywneFlagi; set { if (Equals(_aktywneFlagi, value)) return; _aktywneFlagi = value; OnPropertyChanged(nameof(AktywneFlagi)); } }
        public List<FlagaSubiektGt> AktywneFlagi2 { get => _aktywneFlagi2; set { if (Equals(_aktywneFlagi2, value)) return; _aktywneFlagi2 = value; OnPropertyChanged(nameof(AktywneFlagi2)); } }
        public List<KategoriaSubiektGt> AktywneKategorie { get => _aktywneKategorie; set { if (Equals(_aktywneKategorie, value)) return; _aktywneKategorie = value; OnPropertyChanged(nameof(AktywneKategorie)); } }
        public List<StatusDokumentuSubiektGt> AktywneStatusyDokumentu { get => _aktywneStatusyDokumentu; set { if (Equals(_aktywneStatusyDokumentu, value)) return; _aktywneStatusyDokumentu = value; OnPropertyChanged(nameof(AktywneStatusyDokumentu)); } }

        private bool _zmienKategorie;
        private KategoriaSubiektGt _kategoriaDlaDokumentu;
        private bool _uzupelniajPolaWlasneSlownikoweWartosciami;
        private bool _automatycznePrzygotowanieEtykietyZwrotnej;
        private bool _zapiszPowiazanieZRealizowanym;
        private bool _zapiszPowiazanieZRealizujacym;

        /// <summary>
        /// These late-declared settings follow the same setter rule. The four flags below start
        /// false, and the category starts null.
        /// </summary>
        public bool ZmienKategorie { get => _zmienKategorie; set { if (_zmienKategorie == value) return; _zmienKategorie = value; OnPropertyChanged(nameof(ZmienKategorie)); } }
        /// <summary>
        /// KategoriaSubiektGt is compared with object.Equals, so whether reassigning an equal
        /// category raises an event depends on that type's Equals.
        /// </summary>
        public KategoriaSubiektGt KategoriaDlaDokumentu { get => _kategoriaDlaDokumentu; set { if (Equals(_kategoriaDlaDokumentu, value)) return; _kategoriaDlaDokumentu = value; OnPropertyChanged(nameof(KategoriaDlaDokumentu)); } }
        public bool UzupelniajPolaWlasneSlownikoweWartosciami { get => _uzupelniajPolaWlasneSlownikoweWartosciami; set { if (_uzupelniajPolaWlasneSlownikoweWartosciami == value) return; _uzupelniajPolaWlasneSlownikoweWartosciami = value; OnPropertyChanged(nameof(UzupelniajPolaWlasneSlownikoweWartosciami)); } }
        public bool AutomatycznePrzygotowanieEtykietyZwrotnej { get => _automatycznePrzygotowanieEtykietyZwrotnej; set { if (_automatycznePrzygotowanieEtykietyZwrotnej == value) return; _automatycznePrzygotowanieEtykietyZwrotnej = value; OnPropertyChanged(nameof(AutomatycznePrzygotowanieEtykietyZwrotnej)); } }
        public bool ZapiszPowiazanieZRealizowanym { get => _zapiszPowiazanieZRealizowanym; set { if (_zapiszPowiazanieZRealizowanym == value) return; _zapiszPowiazanieZRealizowanym = value; OnPropertyChanged(nameof(ZapiszPowiazanieZRealizowanym)); } }
        public bool ZapiszPowiazanieZRealizujacym { get => _zapiszPowiazanieZRealizujacym; set { if (_zapiszPowiazanieZRealizujacym == value) return; _zapiszPowiazanieZRealizujacym = value; OnPropertyChanged(nameof(ZapiszPowiazanieZRealizujacym)); } }

        // Zapis/Odczyt z pliku
        public static UstawieniaSubiektGT Odczytaj()
        {
            // If DeSerializeObject returns null, a default object from the constructor is used
            // instead, so the caller always receives an instance.
            UstawieniaSubiektGT ustawieniaSubiektGT = Serializacja.DeSerializeObject<UstawieniaSubiektGT>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new UstawieniaSubiektGT();
            // The stored Haslo2 is converted back with Odszyfruj only when it is non-null. From
            // here on, the in-memory object holds the converted value until the next Zapisz.
            if (ustawieniaSubiektGT != null && ustawieniaSubiektGT.Sfera != null && ustawieniaSubiektGT.Sfera.Haslo2 != null)
            {
                ustawieniaSubiektGT.Sfera.Haslo2 = Szyfrowanie.Odszyfruj(ustawieniaSubiektGT.Sfera.Haslo2);
            }
            // This step runs after the conversion, so a non-null Haslo overwrites the Haslo2 that
            // was just converted. The value is taken as is, without Odszyfruj. Haslo is then
            // cleared and the file is rewritten, so the next Odczytaj finds Haslo null and skips
            // this block.
            if (ustawieniaSubiektGT != null && ustawieniaSubiektGT.Sfera != null && ustawieniaSubiektGT.Sfera.Haslo != null)
            {
                ustawieniaSubiektGT.Sfera.Haslo2 = ustawieniaSubiektGT.Sfera.Haslo;
                ustawieniaSubiektGT.Sfera.Haslo = null;
                // Zapisz writes Haslo2 in its Szyfruj form and then puts the in-memory value back,
                // so the object returned below still holds the value that was moved from Haslo.
                ustawieniaSubiektGT.Zapisz();
            }
            return ustawieniaSubiektGT;
        }
        /// <summary>
        /// While SerializeObject runs, Sfera.Haslo2 on this object holds the Szyfruj output and
        /// Haslo is null. Code that reads the settings during that window, such as another thread,
        /// sees the stored form.
        /// </summary>
        public void Zapisz()
        {
            // The Sfera reference and its current Haslo2 are captured before any change, so the
            // finally block restores the same object that was modified, even if Sfera is
            // reassigned meanwhile.
            UstawieniaSfery sfera = Sfera;
            string haslo2 = sfera?.Haslo2;
            // Haslo is cleared on every save and is never restored. After Zapisz returns, Haslo is
            // null in memory as well as in the file.
            if (Sfera != null) { Sfera.Haslo = null; }
            // The current Haslo2 is replaced by its Szyfruj form so that the serialized file never
            // receives the in-memory form. Odczytaj reverses this with Odszyfruj.
            if (Sfera != null) { Sfera.Haslo2 = Szyfrowanie.Szyfruj(Sfera.Haslo2); }
            try
            {
                Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            }
            finally
            {
                // This runs even when SerializeObject throws. Haslo2 therefore returns to its
                // value from before the call, and the exception still reaches the caller.
                if (sfera != null) { sfera.Haslo2 = haslo2; }
            }
        }

        /// <summary>
        /// This sets all fifteen boolean Import properties to true. Each one raises an event only
        /// if it was false before. The ZK filters, the exclusion objects and every other setting
        /// stay untouched, and nothing is saved until Zapisz is called.
        /// </summary>
        public void ZaznaczPobieranieWszystkichDokumentow()
        {
            ImportFs = true;
            ImportKfs = true;
            ImportPaIm = true;
            ImportPa = true;
            ImportZk = true;
            ImportWz = true;
            ImportWza = true;
            ImportWzv = true;
            ImportPz = true;
            ImportZd = true;
            ImportPm = true;
            ImportRz = true;
            ImportMm = true;
            ImportFz = true;
            ImportKfz = true;
        }

        /// <summary>
        /// The field: target applies NonSerialized to the compiler-generated delegate field behind
        /// the event. Subscribers are therefore never included when the object is serialized by
        /// formatters that honour the attribute.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This overload is protected, so derived classes can raise the event with prepared event
        /// arguments. The private string overload below funnels every setter into it.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is read once into a local variable, so the null check and the invocation
            // use the same snapshot of subscribers, even if one unsubscribes in between.
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            propertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Each setter calls this overload with its own nameof, and it wraps the name in new event
        /// arguments for the protected overload.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
