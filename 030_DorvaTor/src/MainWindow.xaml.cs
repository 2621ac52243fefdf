/*
 * Main application window. The constructor receives the Historia object and builds one set of
 * shared services around it. Each module's view is created only the first time its tab is
 * selected. Historia is passed in many roles: as the settings store, as the source of both country
 * dictionaries, and under many interface types the view models ask for. A second BazaDanychPP is
 * opened on the same connection string for the newer model classes. Most tabs follow one pattern:
 * an AdminPrefs switch, a KontrolaUprawnieniaUzytkownika permission check, then a view model built
 * from the shared fields and added to the tab's panel.
 */
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.POWIADOMIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using DorvaTor.Model.BIBLIOTEKA;
using DorvaTor.Model.BIBLIOTEKA.INTERFEJSY;
using DorvaTor.Model.Baza;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.MAGAZYN;
using DorvaTor.Model.MAGAZYN.OPERACJE;
using DorvaTor.Model.POWIADOMIENIA;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.SubiektNexo.MAGAZYN.USTAWIENIA;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.SELLO.VIEW;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN;
using DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN.USTAWIENIA;
using DorvaTor.SUBIEKT_GT.SFERA;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.SUBIEKT_NEXO;
using DorvaTor.SUBIEKT_NEXO.MAGAZYN;
using DorvaTor.SUBIEKT_NEXO.VIEW;
using DorvaTor.View.ADMINISTRACJA.VIEW;
using DorvaTor.View.BIBLIOTEKA.VIEW;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.DOSTAWY.VIEW;
using DorvaTor.View.DOSTAWY.VIEWMODEL;
using DorvaTor.View.HISTORIA.VIEW;
using DorvaTor.View.HISTORIA.VIEWMODEL;
using DorvaTor.View.MAGAZYN;
using DorvaTor.View.OPAKOWANIA;
using DorvaTor.View.POBRANIA.VIEW;
using DorvaTor.View.POBRANIA.VIEWMODEL;
using DorvaTor.View.POWIADOMIENIA.VIEW;
using DorvaTor.View.POWIADOMIENIA.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK;
using DorvaTor.View.PRZEWOZNIK.APACZKA.VIEW;
using DorvaTor.View.PRZEWOZNIK.APACZKA.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.View.PRZEWOZNIK.DELTAKURIER.VIEW;
using DorvaTor.View.PRZEWOZNIK.DELTAKURIER.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.DHL24.VIEW;
using DorvaTor.View.PRZEWOZNIK.DHL24.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.DHL_PARCELSHOP.VIEW;
using DorvaTor.View.PRZEWOZNIK.DHL_PARCELSHOP.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.DPD.VIEW;
using DorvaTor.View.PRZEWOZNIK.DSV;
using DorvaTor.View.PRZEWOZNIK.EUROHERMES;
using DorvaTor.View.PRZEWOZNIK.FEDEX.VIEW;
using DorvaTor.View.PRZEWOZNIK.FEDEX.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.GEIS.VIEW;
using DorvaTor.View.PRZEWOZNIK.GEIS.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.GLS.VIEW;
using DorvaTor.View.PRZEWOZNIK.GLS.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.GLS_HU;
using DorvaTor.View.PRZEWOZNIK.GLSCZ.VIEW;
using DorvaTor.View.PRZEWOZNIK.GLSCZ.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.GLSDE;
using DorvaTor.View.PRZEWOZNIK.INNY_PRZEWOZNIK.VIEW;
using DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEW;
using DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEW;
using DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.JAS.VIEW;
using DorvaTor.View.PRZEWOZNIK.JAS.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.OLZA;
using DorvaTor.View.PRZEWOZNIK.OMNISELL.VIEW;
using DorvaTor.View.PRZEWOZNIK.OMNISELL.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.PACKETA;
using DorvaTor.View.PRZEWOZNIK.PACZKOMATY.VIEW;
using DorvaTor.View.PRZEWOZNIK.PACZKOMATY.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.VIEW;
using DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.PEKAES.VIEW;
using DorvaTor.View.PRZEWOZNIK.PEKAES.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.PHARMALINK;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEW;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.POLKURIER;
using DorvaTor.View.PRZEWOZNIK.POST_INT;
using DorvaTor.View.PRZEWOZNIK.RABEN.VIEW;
using DorvaTor.View.PRZEWOZNIK.RABEN.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.RHENUS.VIEW;
using DorvaTor.View.PRZEWOZNIK.RUCH.VIEW;
using DorvaTor.View.PRZEWOZNIK.RUCH.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.SCHENKER.VIEW;
using DorvaTor.View.PRZEWOZNIK.SCHENKER.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC.VIEW;
using DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.SUUS.VIEW;
using DorvaTor.View.PRZEWOZNIK.SUUS.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEW;
using DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.TBA.VIEW;
using DorvaTor.View.PRZEWOZNIK.TBA.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.UPS.VIEW;
using DorvaTor.View.PRZEWOZNIK.UPS.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.WZA.VIEW;
using DorvaTor.View.PRZEWOZNIK.WZA.VIEWMODEL;
using DorvaTor.View.RAPORTY.VIEW;
using DorvaTor.View.UPRAWNIENIA;
using DorvaTor.View.UPRAWNIENIA.INTERFEJSY;
using DorvaTor.View.WYDANIA;
using DorvaTor.VIEWMODEL;
using DorvaTor.WFMAG.VIEW;
using DorvaTor.WYDANIA;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Navigation;
using System.Windows.Threading;





namespace DorvaTor
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : DevExpress.Xpf.Core.DXWindow
    {
        /// <summary>
        /// View model of the window itself. It is assigned once in the constructor, after
        /// InitializeComponent, and set as DataContext, so bindings declared on the window resolve
        /// against it only from that point. Tab content never uses it: every tab gets its own view
        /// model, built in TcTabControl_OnSelectionChanged from the other fields below.
        /// </summary>
        private readonly MainWIndowsVIEWModel _vm;
        /// <summary>
        /// Central object received from the caller. Besides its own members it is handed to view
        /// models under many interface types, often several times in one constructor call (six
        /// times for some carrier tabs). So one instance serves as settings store, dictionary
        /// source and the list, status and history roles the view models ask for.
        /// </summary>
        private readonly Model.HISTORIA.Historia _historia;
        /// <summary>
        /// Second database access object, built from _historia.Baza.ConnectionString, so it reaches
        /// the same database as _historia. The packaging chooser, the opakowania tab and several
        /// newer carrier view models take it in place of _historia. The Przyjecia and Wydania view
        /// models receive it in eight parameters each.
        /// </summary>
        private readonly Model.Baza.BazaDanychPP _historiaCore;
        /// <summary>
        /// One filter object shared by every tab built here. Tabs get the same reference, so a
        /// filter changed in one module is visible to the others. DXWindow_Closing writes this
        /// object back to its file when the window closes.
        /// </summary>
        private readonly FiltryAplikacji _filtry;
        /// <summary>
        /// True only after reading the filter file failed. The PropertyChanged handler attached in
        /// the constructor's catch block sets it back to false on the first change. While it stays
        /// true, DXWindow_Closing skips the save.
        /// </summary>
        private bool _filtryNieWczytane;
        /// <summary>
        /// Read once at start from a file in the settings directory through _bazaUstawienPlikowych.
        /// It is passed to the tiAdministracja, tiSello, tiSubiektNexo and tiSubiektGt tabs; no
        /// other tab receives it.
        /// </summary>
        private readonly KonfiguracjaMetod _konfiguracjeMetod;
        /// <summary>
        /// Not readonly because it is filled lazily. The first build of the tiSubiektGt tab loads
        /// it from _historia.PobierzKraje() when it is still null or empty, and that tab is its
        /// only user.
        /// </summary>
        private ListaKrajow _kraje;
        /// <summary>
        /// Country dictionary from GetSlownikAktualizowany. This instance goes to
        /// PowiadomieniaService and to the tiCzechLogistic, tiUps and tiWza tabs. Other tabs call
        /// GetSlownikAktualizowany again and get their own: tiEurohermes, tiDsv, tiGlsDe,
        /// tiDhlParcelShop, tiSkyLogistic, tiPowiadomienia and both warehouse helper sets.
        /// </summary>
        private readonly ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _slownikKrajowAktualizowany;
        /// <summary>
        /// Country dictionary from GetSlownikDoWstawieniaNadania. It is passed to TiPacketa,
        /// TiOlza, TiPharmalink, TiPolkurier and TiSchenker, and to the three tabs built on
        /// ListyGlsHuViewModel (tiGlsHu, tiGlsRo, tiGlsSk).
        /// </summary>
        private readonly ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _slownikKrajow;
        /// <summary>
        /// One window service for the whole window. The message service below wraps it, and both
        /// are handed to nearly every tab, so dialogs from any module go through these two
        /// instances.
        /// </summary>
        private readonly WindowService _windowService;
        private readonly MessageBoxService _messageService;
        /// <summary>
        /// File-based settings rooted at the directory Serializacja returns for
        /// MiejsceZapisu.Ustawienia. The constructor reads _konfiguracjeMetod through it. Many tabs
        /// and both warehouse helper sets receive it for their own file settings.
        /// </summary>
        private readonly Model.USTAWIENIA.UstawieniaZPliku _bazaUstawienPlikowych;
        /// <summary>
        /// Not a separate store: the constructor assigns _historia to it, so profile settings such
        /// as the library and Raben packaging settings are read from the same object seen as
        /// IBazaUstawien.
        /// </summary>
        private readonly ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien _bazaUstawien;
       
        /// <summary>
        /// Notification history shared by PowiadomieniaService, the tiEurohermes and tiSkyLogistic
        /// tabs and both warehouse helper sets. The tiSwiatPrzesylek and tiPowiadomienia tabs each
        /// build a new HistoriaPowiadomien over _historia instead of using this field.
        /// </summary>
        private readonly HistoriaPowiadomien _historiaPowiadomien;
        /// <summary>
        /// This field, _zapisywaniePlikowBiblioteki and _biblioteka are used in this class only to
        /// build PowiadomieniaService. The tiBiblioteka tab builds its view model from _historia
        /// and _bazaUstawien instead.
        /// </summary>
        private readonly HistoriaBiblioteki _historiaBiblioteki;
        private readonly IZapisywaniePliku _zapisywaniePlikowBiblioteki;
        private readonly Model.BIBLIOTEKA.Biblioteka _biblioteka;
        /// <summary>
        /// Notification service shared by most tabs and both warehouse helper sets. It is built
        /// after the library objects, the notification history and the updated country dictionary
        /// because its constructor takes all of them.
        /// </summary>
        private readonly PowiadomieniaService _powiadomienia;
        /// <summary>
        /// Contractor search built by a factory from _historia. It is shared by the carrier tabs
        /// and by EksportService, which is why it is created before EksportService.
        /// </summary>
        private readonly Model.PRZEWOZNIK.FORMULARZ.IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        /// <summary>
        /// List data writer from ZapisywanieDanychListuFactory.GetDlaPP, which receives _historia
        /// in both of its parameters. Many carrier tabs share it; tiDsv, tiDhl, tiSuus and several
        /// others take no writer at all.
        /// </summary>
        private readonly Model.INTERFEJSY.IZapisywanieDanychListu _zapisywarkaDanychListu;
        /// <summary>
        /// Packaging chooser built with _historiaCore in both constructor parameters. It is passed
        /// to the carrier tabs that take a packaging service, such as tiDpd, tiGls, tiDhl and the
        /// ListyGlsHuViewModel tabs.
        /// </summary>
        private readonly ModelSTD.OPAKOWANIA.INTERFEJSY.IWyborOpakowan _wyborOpakowan;
        /// <summary>
        /// Export service shared by the tiWfMag, tiSello, tiSubiektNexo and tiSubiektGt document
        /// tabs. It needs _historia, the contractor search, _historiaCore and both dialog services,
        /// so it is built after them.
        /// </summary>
        private readonly View.PRZEWOZNIK.EksportService _eksportService;
        
        /// <summary>
        /// Permission control created with the user AdminPrefs reports as logged in while the
        /// window is built. It goes to the same four document tabs as _eksportService.
        /// </summary>
        private readonly IKontrolaUprawnieniaUzytkownikaView _kontrolaUzytkownika;
        /// <summary>
        /// Package type mapping from a factory over the settings store and _historia. It is used by
        /// tiSello, tiSubiektNexo, tiSubiektGt, tiFedex, TiPharmalink, TiPolkurier, TiSchenker and
        /// tiWza.
        /// </summary>
        private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajowPaczek;
        
        /// <summary>
        /// Steps run in dependency order: shared services first, then the filter file, then the
        /// XAML components, the title and the first selected tab. Every field the tab handler reads
        /// is assigned before InitializeComponent. The title is set before the selection changes,
        /// so a tab built by that change already sees the final values.
        /// </summary>
        public MainWindow(Model.HISTORIA.Historia historia)
        {
           // Elapsed time since process start, for the start-up log. Process.StartTime is local
           // time, so it is turned into UTC before being subtracted from UtcNow. Mixing the two
           // would skew the figure by the local UTC offset, for example by an hour or two.
           var time = DateTime.UtcNow -  Process.GetCurrentProcess().StartTime.ToUniversalTime();
           ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Start w MainWindow: " + time.ToString());


           // Attached before any service is built. Exceptions that reach the dispatcher from later
           // work on this thread then go to OnDispatcherUnhandledException.
           this.Dispatcher.UnhandledException += this.OnDispatcherUnhandledException;
           _historia = historia;
           // Separate connection object on the same connection string as _historia.Baza. It is
           // stored as _historiaCore and reused by all tabs that ask for the newer database
           // interfaces.
           _historiaCore = new BazaDanychPP(_historia.Baza.ConnectionString);
           // _historia itself is the settings store. Reading library settings a few steps later
           // goes through this assignment, so it must come before them.
           this._bazaUstawien = historia;
           // Dictionary values are fetched before the country dictionaries and services below are
           // built from _historia. This also happens before any tab later reads
           // _historia.WartosciSlownikowe, as the Raben and notification tabs do.
           _historia.PobierzWartosciSlownikowe();

           // The updated dictionary is stored once here for the services and some tabs. Several
           // tabs still call the same factory method again when they are built, which gives them
           // their own instance.
           this._slownikKrajowAktualizowany =
              Model.SLOWNIKI.IHistoriaSlownikKrajowFactory.GetSlownikAktualizowany(_historia);

           // A second dictionary from another factory method, passed to a separate group of tabs
           // listed at the _slownikKrajow field.
           this._slownikKrajow =
                Model.SLOWNIKI.IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);

            this._windowService = new WindowService();
            // The message service takes the window service, so the window service must exist
            // first. Every later dialog, including the filter-load notice below, goes through this
            // pair.
            this._messageService = new MessageBoxService(this._windowService);
            // The settings directory path comes from Serializacja. The method configuration is
            // then read from the file named by KonfiguracjaMetod.NAZWA_PLIKU inside that
            // directory, using ZPliku<T>.
            this._bazaUstawienPlikowych = new Model.USTAWIENIA.UstawieniaZPliku(Model.COMON.Serializacja.GetKatalogAplikacji(ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia));
            this._konfiguracjeMetod = this._bazaUstawienPlikowych.ZPliku<KonfiguracjaMetod>(KonfiguracjaMetod.NAZWA_PLIKU);
            this._historiaPowiadomien = new HistoriaPowiadomien(historia);
            this._historiaBiblioteki = new HistoriaBiblioteki(historia);
            // The library settings of the current profile are read through _bazaUstawien, which is
            // the _historia object, and feed the Biblioteka built on the next line together with
            // _historiaBiblioteki.
            var ustawieniaBiblioteki = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaBiblioteki>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.Biblioteka);
            _biblioteka = new Model.BIBLIOTEKA.Biblioteka(ustawieniaBiblioteki, _historiaBiblioteki);
            this._zapisywaniePlikowBiblioteki = new Model.BIBLIOTEKA.ZapisywaniePliku();
            // Needs the notification history, the updated country dictionary, _historia, the
            // library file writer, the library and the printouts directory path. It therefore
            // comes after all of them, and every tab that takes notifications shares this one
            // instance.
            this._powiadomienia = new PowiadomieniaService(this._bazaUstawien, this._historiaPowiadomien, this._slownikKrajowAktualizowany, this._historia, _zapisywaniePlikowBiblioteki, this._biblioteka, Serializacja.GetKatalogAplikacji(ModelSTD.COMMON.ENUMS.MiejsceZapisu.Wydruki));
            // Both the contractor search and the list writer come from factories keyed on
            // _historia. GetDlaPP receives _historia twice, once for each role it asks for.
            this._wyszukiwarkaKontrahentow = DorvaTor.COMMON.WyszukiwarkaKontrahentowWZrodlachFactory.Get(this._historia);
            _zapisywarkaDanychListu = Model.PRZEWOZNIK.COMMON.ZapisywanieDanychListuFactory.GetDlaPP(_historia, _historia);
            // The packaging chooser takes _historiaCore for both of its parameters. The package
            // type mapping on the next line reads from the settings store and from _historia.
            _wyborOpakowan = new ModelSTD.OPAKOWANIA.WyborOpakowanService(_historiaCore, _historiaCore);
            _mapowanieRodzajowPaczek = MapowanieRodzajuOpakowaniaFactory.Get(_bazaUstawien, historia);
            
            // EksportService is built from _historia, the contractor search, _historiaCore and
            // both dialog services, so it must follow all of them. The four document tabs share
            // it.
            _eksportService = new View.PRZEWOZNIK.EksportService(this._historia, this._wyszukiwarkaKontrahentow, this._historiaCore, this._windowService, this._messageService);
            // The user passed in is whoever AdminPrefs reports as logged in at this moment,
            // together with _historia and the dialog services.
            this._kontrolaUzytkownika = new KontrolaUprawnieniaUzytkownikaView(historia, this._windowService, this._messageService, AdminPrefs.Instance.ZalogowanyUzytkownik);
            // If the filter file cannot be read, the window still starts with empty default
            // filters. Closing the window then leaves the file as it is, unless the user sets
            // filters anew.
            try
            {
                // On success _filtryNieWczytane keeps its default false, so DXWindow_Closing
                // writes the filters back on every close.
                this._filtry = FiltryAplikacji.Odczytaj();
            }
            catch (Exception exception)
            {
                // The exception is logged before the message box, so the log keeps the cause
                // whatever the user does with the dialog.
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(exception);
                // A new MessageBoxService over the shared window service shows the notice. This
                // runs before InitializeComponent, so the main window's own controls do not exist
                // yet.
                new MessageBoxService(this._windowService).Show("Przepraszamy. Nie udało się załadować pliku z filtrami aplikacji." + Environment.NewLine +
                                                                "Możliwe, że wystąpił jakiś błąd przy ostatnim zamykaniu aplikacji." + Environment.NewLine +
                                                                "Sprawdź plik w ustawieniach i uruchom program ponownie, LUB ustaw filtry od nowa.", "Ładowanie ustawień",
                    MessageBoxButton.OK, MessageBoxImage.Information);
                // Empty defaults let every tab start normally. Tabs receive this object exactly as
                // they would a loaded one.
                this._filtry = new FiltryAplikacji();
                this._filtryNieWczytane = true;
                // Any PropertyChanged on the defaults clears the flag. From then on
                // DXWindow_Closing writes the file. For example: the load fails, the user changes
                // one filter, the flag becomes false, and closing replaces the unreadable file
                // with the current filters. The handler stays attached, so later changes only set
                // false again.
                this._filtry.PropertyChanged += (s, a) => this._filtryNieWczytane = false;
            }


            // Creates the named XAML elements: tcTabControl, the ti tab items and their stc
            // panels. The layout, title and selection code below uses them, so it must come after
            // this call. The fields the tab handler reads were all assigned above.
            this.InitializeComponent();
            // With MenuPoLewejStronie set, the tab control's view is replaced at start. Tab
            // headers then sit on the left side, laid out horizontally, instead of using the view
            // declared in XAML.
            if (AdminPrefs.Instance.MenuPoLewejStronie)
            {
                // A new TabControlScrollView replaces whatever view XAML gave the tab control. The
                // next two lines configure its scroll view's header location and orientation.
                tcTabControl.View = new TabControlScrollView();
                ((TabControlScrollView) tcTabControl.View.ScrollView).HeaderLocation = HeaderLocation.Left;
                tcTabControl.View.ScrollView.HeaderOrientation = HeaderOrientation.Horizontal;
            }

            ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Zainicjowano komponenty");
            ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładownaie VM");
            // Built after InitializeComponent and set as DataContext right away. Bindings on the
            // window therefore start resolving here, after the named controls already exist.
            _vm = new MainWIndowsVIEWModel(historia);
            this.DataContext = this._vm;
            // A TerminowaTaskCentre licence gets its own title, without the login. Any other
            // licence type shows the main program title and adds the login when a user is logged
            // in.
            if (AdminPrefs.Instance.LicencjaDorvaTor.RodzajLicencji ==
                Model.COMON.ENUMS.RodzajeLicencji.TerminowaTaskCentre)
            {
                // When Wersja is null, ?? turns it into an empty string, so the title ends with a
                // bare "v" instead of throwing.
                this.Title = $@"TaskCentre Paczka v{Model.COMON.AdminPrefs.Instance.LicencjaDorvaTor?.Wersja ?? string.Empty}";

            }
            else
            {
                this.Title = $@"DorvaTor v{Model.COMON.AdminPrefs.Instance.LicencjaDorvaTor?.Wersja ?? string.Empty}";
                // An id above zero means a user is logged in. For example, version 5 with id 3 and
                // login "operator" gives "DorvaTor v5 - operator", while id 0 leaves the title
                // without a login.
                if (Model.COMON.AdminPrefs.Instance.GetIdZalogowanego() > 0)
                {
                    this.Title += " - " + Model.COMON.AdminPrefs.Instance.GetLoginZalogowanego();
                }
            }
           

            // Each ?. yields a bool?. A null licence gives null, and null == false is false. The
            // administration tab is therefore selected only when all four licences exist and all
            // four are inactive; one missing licence is enough to skip this branch.
            if (AdminPrefs.Instance.LicencjaDorvaTor?.CzyAktywna == false
                && AdminPrefs.Instance.LicencjaAllegro?.CzyAktywna == false
                && AdminPrefs.Instance.LicencjaSubiektGtMagazyn?.CzyAktywna == false
                && AdminPrefs.Instance.LicencjaSubiektNexoMagazyn?.CzyAktywna == false)
            {
                // Selecting a tab here runs the same lazy build as a user click, provided
                // SelectionChanged is wired to TcTabControl_OnSelectionChanged. AdministracjaView
                // then receives the title set above.
                this.tcTabControl.SelectedItem = this.tiAdministracja;
            }
            else if (AdminPrefs.Instance.NiePokazujNowosciNaStarcie == false)
            {
                if (AdminPrefs.Instance.CzySystemObslugujeWebView())
                {
                    this.tcTabControl.SelectedItem = this.TiNowosci;

                }
            }

            // Measured the same way as at the start, so the two log lines show how long the
            // constructor took.
            var timeEnd = DateTime.UtcNow - Process.GetCurrentProcess().StartTime.ToUniversalTime();
            ModelSTD.LOGER.Loger.Instance.ZalogujInformacje($"Koniec ładowania: {timeEnd.ToString()}");

            // Raises the tooltip display time for every element to Int32.MaxValue milliseconds,
            // about 24.8 days, so tooltips stay open while the pointer rests on them. WPF accepts
            // one metadata override per type, so this line may run only once per process.
            ToolTipService.ShowDurationProperty.OverrideMetadata(
                typeof(DependencyObject), new FrameworkPropertyMetadata(Int32.MaxValue));
        }

        /// <summary>
        /// Returns a plain TextBlock with the description KontrolaUprawnieniaUzytkownika.GetOpis
        /// gives for the denied function. Tabs put it in their panel in place of the module.
        /// Because the panel is then no longer empty, the tab is not built again in this window,
        /// even if the user's rights change.
        /// </summary>
        private UIElement GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji funkcja)
        {
            var komunikat = Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.GetOpis(funkcja);
            var textBlock = new TextBlock {Text = komunikat};
           


            return textBlock;
        }

        /// <summary>
        /// Placeholder for a module switched off in AdminPrefs. Its text promises the module after
        /// a restart. This matches the tab handler: once a panel holds this message it is never
        /// rebuilt while the window stays open.
        /// </summary>
        private UIElement GetAltKomunikat()
        {
            var textBlock = new TextBlock {Text = "Moduł będzie widoczny po ponownym uruchomieniu programu DorvaTor."};
         
            return textBlock;
        }

        /// <summary>
        /// Message for the news tab when the embedded browser cannot be used. It includes
        /// Environment.OSVersion as text and is also used when creating the browser view throws.
        /// </summary>
        private UIElement GetKomunikatNiedostepnosciWebView()
        {
            var textBlock = new TextBlock { Text = $"System na którym zainstalowany jest program ({System.Environment.OSVersion.ToString()}) nie obsługuje wyświetlania w wewnętrznej przeglądarce. Nie możemy wyświetlić nowości." };

            return textBlock;
        }

        /// <summary>
        /// Last-chance handler for exceptions raised on the UI dispatcher. One clipboard
        /// COMException error code is dropped silently. Every other exception is shown through
        /// WyswietlenieBleduService and marked handled, which keeps WPF from shutting the
        /// application down.
        /// </summary>
        void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // An exact type match: a subclass of COMException does not enter this branch and is
            // shown like any other error.
            if (e.Exception.GetType() == typeof(COMException))
            {
                /*http://support.microsoft.com/kb/943140/en-us
                Are you using Remote Desktop or Terminal Services?
                This problem is found when you start clipboard-related operations in a Remote Desktop Session or a Terminal Services session.               
                */
                COMException comException = e.Exception as COMException;
                // Only this ErrorCode is swallowed. Any other COMException keeps Handled false and
                // falls through to the display below.
                if (comException != null && comException.ErrorCode == -2147221040)
                {
                    //COMException CLIPBRD_E_CANT_OPEN(800401D0) - ignore this exception.
                    e.Handled = true;
                }
            }
            // Handled is still false here for everything except the ignored clipboard error, so
            // all other exceptions reach the display.
            if (!e.Handled)
            {
                WyswietlenieBleduService.Wyswietl(e.Exception);

                // Setting Handled keeps the dispatcher running, so the user can continue working
                // after the error message.
                e.Handled = true;
            }

        }

        /// <summary>
        /// Filters are written back on close. When the file failed to load at start, they are
        /// written only once the user has set a filter anew, so otherwise the file stays as it was.
        /// </summary>
        private void DXWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancel is never set, so the window always closes, whether or not the filters were
            // saved.
            if (!this._filtryNieWczytane)
                this._filtry.Zapisz();
        }

        /// <summary>
        /// Builds a tab's content on its first selection. Each tab item has its own panel, and a
        /// panel that already has a child is left alone, so each tab is built at most once per
        /// window. Otherwise the AdminPrefs switch is checked first (off gives GetAltKomunikat),
        /// then the permission (denied gives GetKomunikatBrakuUprawnien), and only then the view
        /// model and view. The view is added last, so an exception during construction leaves the
        /// panel empty and the next selection tries again.
        /// </summary>
        private void TcTabControl_OnSelectionChanged(object sender, TabControlSelectionChangedEventArgs e)
        {
            // A null new selection passes the cast and matches no tab below. An item that is not a
            // DXTabItem makes the cast throw instead.
            var item = (DXTabItem)e.NewSelectedItem;

            // The checks below are separate ifs, not else-ifs. Each compares the item with one tab
            // field, and the matching block fills that tab's panel.
            if (Equals(item, this.tiAdministracja))
            {
                // The empty branch is the already-built case. The same shape repeats for every tab
                // in this method.
                if (this.stcAdministracja.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie stcAdministracja");
                    // Administration has no AdminPrefs switch; only the permission check decides
                    // between the message and the view.
                    if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.AdministracjaDostepnosc) == false)
                    {
                        this.stcAdministracja.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.AdministracjaDostepnosc));
                    }
                    else
                    {
                        // AdministracjaView gets the window title as it is when the tab is first
                        // built, plus _historia, the shared filters, dialog services, method
                        // configuration and file settings.
                        View.ADMINISTRACJA.VIEW.AdministracjaView administracjaWidok = new View.ADMINISTRACJA.VIEW.AdministracjaView(_historia, _filtry, this.Title, this._windowService, this._messageService, _konfiguracjeMetod,
                            _bazaUstawienPlikowych);
                        this.stcAdministracja.Children.Add(administracjaWidok);
                    }

                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec ładowania administracji");
                }
            }

            // The news tab has no permission check. It depends only on web view support and on
            // whether creating the browser view succeeds.
            if (Equals(item, this.TiNowosci))
            {
                if (this.StcNowosci.Children.Count > 0)
                {

                }
                else if (AdminPrefs.Instance.CzySystemObslugujeWebView())
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie NOWOŚCI");
                    // If creating the browser view throws, the error is logged and the same
                    // message as for unsupported systems is added. The panel is then filled, so
                    // the browser is not tried again while the window is open.
                    try
                    {
                        // The browser view opens a fixed start-page address built into the code.
                        var wiadok = new OknoPrzegladarkiView("https://dorvator.example/pp2startscreen");

                        this.StcNowosci.Children.Add(wiadok);
                    }
                    catch (Exception ex)
                    {
                        ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                        this.StcNowosci.Children.Add(GetKomunikatNiedostepnosciWebView());
                    }


                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec ładowania administracji");
                }
                else
                {
                    // No web view support: the message is added without trying to create the
                    // browser at all.
                    this.StcNowosci.Children.Add(GetKomunikatNiedostepnosciWebView());
                }
            }



            if (Equals(item, this.tiWfMag))
            {
                if (this.stcWfMag.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie WF-MAg");
                    // The switch is checked before the permission, so a module turned off shows
                    // the restart message even to a user who has the right.
                    if (!AdminPrefs.Instance.WlaczonyWfMag)
                    {
                        this.stcWfMag.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.WfMagDostepnosc) == false)
                    {
                        this.stcWfMag.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.WfMagDostepnosc));
                    }
                    else
                    {
                        // The document view model gets _historia in two roles, the file settings,
                        // notifications, export, the permission control and _historiaCore. The
                        // view is then built from that view model alone.
                        DokumentyWfMagViewModel viewModel = new DokumentyWfMagViewModel(this._historia, this._filtry, this._messageService, this._windowService, this._historia, this._bazaUstawienPlikowych,
                            this._powiadomienia, _eksportService, _kontrolaUzytkownika, _historiaCore);
                        DokumentyWfMagView widok = new DokumentyWfMagView(viewModel);
                        this.stcWfMag.Children.Add(widok);
                    }

                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec Ładowania WF-MAg");
                }
            }

            if (Equals(item, this.tiSello))
            {
                if (this.stcPaczkiSello.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie Sello");
                    if (AdminPrefs.Instance.WlaczoneSelloPaczki == false)
                    {
                        this.stcPaczkiSello.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SelloDostepnosc) == false)
                    {
                        this.stcPaczkiSello.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SelloDostepnosc));
                    }
                    else
                    {
                        // Besides the shared services, this view model takes the method
                        // configuration and the package type mapping. The view wraps only the view
                        // model.
                        PaczkiSelloViewModel vm = new PaczkiSelloViewModel(this._historia, this._filtry, this._konfiguracjeMetod, this._bazaUstawienPlikowych, this._windowService, this._messageService,
                            this._powiadomienia, _eksportService, _historiaCore, _kontrolaUzytkownika, this._mapowanieRodzajowPaczek);
                        PaczkiSelloView widok = new PaczkiSelloView(vm);
                        this.stcPaczkiSello.Children.Add(widok);
                    }
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec Ładowania Sello");
                }
            }

            if (Equals(item, this.tiSubiektNexo))
            {
                if (this.stcSubiektNexo.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie Subiekt Nexo");
                    if (!AdminPrefs.Instance.WlaczonySubiektNexo)
                    {
                        this.stcSubiektNexo.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoDostepnosc) == false)
                    {
                        this.stcSubiektNexo.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoDostepnosc));
                    }
                    else
                    {
                        // _historiaCore is passed three times, in different parameter roles. The
                        // view then also takes _historia twice and the dialog services.
                        DokumentySubiektNexoViewModel viewModel = new DokumentySubiektNexoViewModel(this._historia, this._filtry, this._konfiguracjeMetod, this._windowService, this._messageService,
                                this._bazaUstawienPlikowych,
                                this._historiaCore, this._historiaCore,
                            this._powiadomienia, _eksportService, _historiaCore, _kontrolaUzytkownika, _mapowanieRodzajowPaczek);
                            DokumentySubiektNexoView widok = new DokumentySubiektNexoView(viewModel, _historia,
                                _windowService, _messageService, _historia);
                            this.stcSubiektNexo.Children.Add(widok);
                    }
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec Ładowania Subiekt Nexo");
                }
            }

            if (Equals(item, this.tiSubiektNexoMagazyn))
            {
                if (this.stcSubiektNexoMagazyn.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie MAGAZYN SUBIEKT NEXO");

                    if (!AdminPrefs.Instance.WlaczonySubiektNexoMagazyn)
                    {
                        this.stcSubiektNexoMagazyn.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynDostepnosc) == false)
                    {
                        this.stcSubiektNexoMagazyn.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynDostepnosc));
                    }
                    else
                    {
                        // The position source is created first because the settings view model,
                        // the helper set (as ZrodloFiltrowanie), ModulMagazyn and the final view
                        // model all take this same instance.
                        var sourceDataAccess = new SUBIEKT_NEXO.MAGAZYN.ZrodloPozycjiDoMagazynuSubiektNexo(_bazaUstawienPlikowych, _historia);

                        // KonfiguracjaPolaczeniaDoSubiektNexo is read from file only when this tab
                        // is first built, not at window start. Since the tab is built once, later
                        // edits to that file are not picked up by this window.
                        var model = new UstawieniaZrodlaKompletacjiZMagazynuSubiektNexoViewModel(new SubiektNexoService(KonfiguracjaPolaczeniaDoSubiektNexo.Odczytaj()), _bazaUstawienPlikowych,
                            _historia, _windowService, _messageService);
                        // Both helpers take the shared window service and go into the helper set
                        // below as AutoryzacjaPoKodzie and RejestratorPozycji.
                        var agreement = new UzytkownikAutoryzacjaPoKodzie(this._windowService, this._historia);
                        var rejestratorPozycjiService = new RejestracjaStanuPozycji(this._windowService);

                        // A further BazaDanychPP on the same connection string, separate from
                        // _historiaCore. It serves as DefinicjeWydrukow in the helper set, goes to
                        // ModulMagazyn, and fills two parameters of the final view model.
                        var bazaDanych = new BazaDanychPP(_historia.Baza.ConnectionString);
                        // This one HistoriaMagazyn fills both ListyMagazynowe and
                        // GeneratorNumeruListyMagazynowej in the helper set. ModulMagazyn below is
                        // given a separate new HistoriaMagazyn.
                        var historiaListMagazynowych = new HistoriaMagazyn(this._historia);

                        // Module settings supply the feature set for the version and the layout
                        // file names. They are passed to the helper set, the final view model and
                        // the view.
                        var ustawieniaModulSubiektNexo = new SubiektNexoMagazynUstawieniaModulu(_historia, _bazaUstawienPlikowych, _filtry);
                        var funkcjeWWersji = ustawieniaModulSubiektNexo.GetFunkcjeWWersjach();
                        // Helper set for warehouse operations. The factory and ModulMagazyn below
                        // both receive this same object. Its SlownikKrajowZBazy, a fresh updated
                        // dictionary, is reused as the country dictionary for ModulMagazyn.
                        var pomoc = new PomoceOperacjiMagazynowychWindows
                        {
                            Powiadomienia = this._powiadomienia,
                            BazaUstawien = _historia,
                            ListyMagazynowe = historiaListMagazynowych,
                            RejestratorPozycji = rejestratorPozycjiService,
                            AutoryzacjaPoKodzie = agreement,
                            BazaUstawienPlikowych = _bazaUstawienPlikowych,
                            SciezkaKataloguWydrukow = Serializacja.GetKatalogAplikacji(ModelSTD.COMMON.ENUMS.MiejsceZapisu.Wydruki),
                            GeneratorNumeruListyMagazynowej = historiaListMagazynowych,
                            SlownikKrajowZBazy = DorvaTor.Model.SLOWNIKI.IHistoriaSlownikKrajowFactory.GetSlownikAktualizowany(_historia),
                            UstawieniaModuluDlaZrodla = ustawieniaModulSubiektNexo,
                            NazwyPlikowLayoutu = ustawieniaModulSubiektNexo.NazwyPlikowZLayoutem,
                            DefinicjeWydrukow = bazaDanych,
                            ZrodloFiltrowanie = sourceDataAccess,
                            HistoriaPowiadomien = this._historiaPowiadomien
                        };

                        // The scan-action prompt and the operation factory are built before
                        // ModulMagazyn, which takes both.
                        var zapytanieOAkcjePoSkanie = new OknoZapytaniaOAkcjePoSkanie(this._windowService);
                        var factory = new OperacjeMagazynoweFactoryWindows(pomoc);
                        // ModulMagazyn takes the position source, the settings view model, the
                        // dialog services, a new HistoriaMagazyn, the database object, file
                        // settings, _historia, the scan prompt, the version features, the helper
                        // set's dictionary, the factory and the helper set itself.
                        var modelMagazyn = new ModulMagazyn(sourceDataAccess, model, this._windowService, this._messageService, new HistoriaMagazyn(this._historia), bazaDanych
                            , _bazaUstawienPlikowych, this._historia, zapytanieOAkcjePoSkanie, funkcjeWWersji, pomoc.SlownikKrajowZBazy, factory, pomoc);

                        // The same database object fills several parameters.
                        // Zrodlo.NexoMagazyn and the Nexo warehouse licence tie this view
                        // to Subiekt Nexo.
                        var viewKompletacja = new KompletacjaZMagazynuView(new KompletacjaZMagazynuViewModel(this._windowService, this._messageService, _filtry,
                            sourceDataAccess, modelMagazyn, this._historia,
                            _bazaUstawienPlikowych, model, this._historia, ModelSTD.COMMON.ENUMS.Zrodlo.NexoMagazyn, bazaDanych, bazaDanych, ustawieniaModulSubiektNexo, AdminPrefs.Instance.LicencjaSubiektNexoMagazyn
                            ), this._bazaUstawienPlikowych, ustawieniaModulSubiektNexo);
                        // The view is added only after everything above succeeded, so a failure in
                        // any constructor leaves the panel empty for a retry.
                        this.stcSubiektNexoMagazyn.Children.Add(viewKompletacja);
                    }
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec Ładowania MAGAZYN SUBIEKT NEXO");
                }
            }

            if (Equals(item, this.tiSubiektGt))
            {
                if (this.stcSubiektGT.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie subiekt GT");
                    if (AdminPrefs.Instance.WlaczonySubiektGT == false)
                    {
                        this.stcSubiektGT.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektGtDostepnosc) == false)
                    {
                        this.stcSubiektGT.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektGtDostepnosc));
                    }
                    else
                    {
                        // _kraje is loaded from _historia when it is null or empty, and then kept
                        // in the field.
                        if (this._kraje == null || this._kraje.Count == 0)
                        {
                            this._kraje = new ListaKrajow(this._historia.PobierzKraje());

                        }
                        // The view model takes the country list along with the shared services and
                        // the method configuration. The view also receives _historia.
                        DokumentySubiektGTViewModel viewModel = new DokumentySubiektGTViewModel(this._historia, this._filtry, this._konfiguracjeMetod, this._kraje,
                            this._windowService, this._messageService, this._bazaUstawienPlikowych,
                            this._powiadomienia, _eksportService, _historiaCore, _kontrolaUzytkownika, _mapowanieRodzajowPaczek);
                        DokumentySubiektGTView widok = new DokumentySubiektGTView(viewModel, this._historia);

                        this.stcSubiektGT.Children.Add(widok);
                    }

                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec Ładowania subiekt GT");
                }
            }

            if (Equals(item, this.tiSubiektGtPobrania))
            {
                if (this.stcSubiektGTPobrania.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie subiekt GT POBRANIA");
                    if (AdminPrefs.Instance.WlaczonySubiektGTPobrania == false)
                    {
                        this.stcSubiektGTPobrania.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektGtPobraniaDostepneosc) ==
                             false)
                    {
                        this.stcSubiektGTPobrania.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektGtPobraniaDostepneosc));
                    }
                    else
                    {
                        // The configuration is read once and used for both SubiektGTService and
                        // BazaSybiektGT, so both talk to the same configured database.
                        var daneConfig = KonfiguracjaBazySubiektGT.Odczytaj();

                        var subiektService = new SubiektGTService(daneConfig);
                        var dajDaneService = new BazaSybiektGT(daneConfig);
                        // If the settings read returns null or has no Sfera, an empty
                        // UstawieniaSfery is used. SferaGtService then gets whatever user and
                        // Haslo2 values that empty object holds, instead of a null reference.
                        var daneSfery = UstawieniaSubiektGT.Odczytaj()?.Sfera ?? new UstawieniaSfery();
                        // SferaGtService is built over the data access object with the user and
                        // Haslo2 from those settings. The view model takes it together with
                        // SubiektGTService and _historia.
                        var sferaService = new SferaGtService(dajDaneService, daneSfery.Uzytkownik, daneSfery.Haslo2);
                        PobraniaSubiektGtView widok = new PobraniaSubiektGtView(new PobraniaSubiektGtViewModel(this._windowService, this._messageService,
                            subiektService, sferaService, _historia));
                        this.stcSubiektGTPobrania.Children.Add(widok);
                    }

                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec Ładowania subiekt GT POBRANIA");
                }
            }

            // The Subiekt GT warehouse block mirrors the Nexo one. The differences are the source
            // class, the settings class, Zrodlo.Magazyn and the GT warehouse licence.
            if (Equals(item, this.tiMagazynSubiektGt))
            {
                if (this.stcMagazynSubiektGt.Children.Count > 0)
                {
                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie MAGAZYN SUBIEKT GT");

                    // This tab is gated by WlaczonaKompletacjaZMagazynu and the
                    // KompletacjaZMagazynuDostepnosc permission.
                    if (AdminPrefs.Instance.WlaczonaKompletacjaZMagazynu == false)
                    {
                        this.stcMagazynSubiektGt.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.KompletacjaZMagazynuDostepnosc) ==
                             false)
                    {
                        this.stcMagazynSubiektGt.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.KompletacjaZMagazynuDostepnosc));
                    }
                    else
                    {
                        // The main program is launched on a computer, not on a collector.
                        var sourceDataAccess = new ZrodloPozycjiDoMagazynuSubiektGt(_bazaUstawienPlikowych, _historia, ModelSTD.MAGAZYN.ENUMS.UrzadzenieUruchamiajace.Komputer);

                        // Unlike the tiSubiektNexoMagazyn block, the settings view model here also
                        // takes the position source, and its service reads
                        // KonfiguracjaBazySubiektGT at build time.
                        var model = new UstawieniaZrodlaKompletacjiZMagazynuSubiektGtViewModel(new SubiektGTService(KonfiguracjaBazySubiektGT.Odczytaj()), this._bazaUstawienPlikowych,
                            _historia, _windowService, _messageService, sourceDataAccess);
                        var agreement = new UzytkownikAutoryzacjaPoKodzie(this._windowService, this._historia);
                        var rejestratorPozycjiService = new RejestracjaStanuPozycji(this._windowService);
                        var zapytanieOAkcjePoSkanie = new OknoZapytaniaOAkcjePoSkanie(this._windowService);
                        // A new BazaDanychPP per build, on the same connection string as
                        // _historia. It fills DefinicjeWydrukow, the ModulMagazyn database
                        // parameter and two view model parameters.
                        var bazaDanych = new BazaDanychPP(_historia.Baza.ConnectionString);
                        var settingsSource = new SubiektGtMagazynUstawieniaModulu(_historia,_bazaUstawienPlikowych, _filtry);

                        var historiaListMagazynowych = new HistoriaMagazyn(this._historia);
                        // The feature set for the version comes from the module settings and goes
                        // to ModulMagazyn, as in the tiSubiektNexoMagazyn block.
                        var funkcjeWWersji = settingsSource.GetFunkcjeWWersjach();
                        var pomoc = new PomoceOperacjiMagazynowychWindows
                        {
                            Powiadomienia = this._powiadomienia,
                            BazaUstawien = _historia,
                            ListyMagazynowe = historiaListMagazynowych,
                            RejestratorPozycji = rejestratorPozycjiService,
                            AutoryzacjaPoKodzie = agreement,
                            BazaUstawienPlikowych = this._bazaUstawienPlikowych,
                            SciezkaKataloguWydrukow = Serializacja.GetKatalogAplikacji(ModelSTD.COMMON.ENUMS.MiejsceZapisu.Wydruki),
                            GeneratorNumeruListyMagazynowej = historiaListMagazynowych,
                            SlownikKrajowZBazy = DorvaTor.Model.SLOWNIKI.IHistoriaSlownikKrajowFactory.GetSlownikAktualizowany(_historia),
                            UstawieniaModuluDlaZrodla = settingsSource,
                            NazwyPlikowLayoutu = settingsSource.NazwyPlikowZLayoutem,
                            DefinicjeWydrukow = bazaDanych,
                            ZrodloFiltrowanie = sourceDataAccess,
                            HistoriaPowiadomien = this._historiaPowiadomien
                        };
                        
                        var factory = new OperacjeMagazynoweFactoryWindows(pomoc);
                        // Same argument list as in the tiSubiektNexoMagazyn block: a new
                        // HistoriaMagazyn, the helper set's dictionary, the factory and the helper
                        // set itself.
                        var modelMagazyn = new ModulMagazyn(sourceDataAccess, model, this._windowService, this._messageService, new HistoriaMagazyn(this._historia), bazaDanych
                            , _bazaUstawienPlikowych, this._historia, zapytanieOAkcjePoSkanie, funkcjeWWersji, pomoc.SlownikKrajowZBazy, factory, pomoc);

                        // The view model gets bazaDanych in two parameters and the licence value
                        // AdminPrefs holds when this tab is first built.
                        var viewKompletacja = new KompletacjaZMagazynuView(new KompletacjaZMagazynuViewModel(this._windowService, this._messageService, _filtry,
                            sourceDataAccess, modelMagazyn, this._historia,
                            _bazaUstawienPlikowych, model, this._historia, ModelSTD.COMMON.ENUMS.Zrodlo.Magazyn, bazaDanych,bazaDanych, settingsSource, AdminPrefs.Instance.LicencjaSubiektGtMagazyn
                        ) , this._bazaUstawienPlikowych, settingsSource);
                        this.stcMagazynSubiektGt.Children.Add(viewKompletacja);
                    }
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec Ładowania MAGAZYN SUBIEKT GT");
                }
            }

            if (Equals(item, this.TiPrzyjecia))
            {
                if (this.StcPrzyjecia.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie PRZYJĘCIA");
                    if (AdminPrefs.Instance.WlaczonePrzyjecia == false)
                    {
                        this.StcPrzyjecia.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PrzyjeciaDostepnosc) == false)
                    {
                        this.StcPrzyjecia.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PrzyjeciaDostepnosc));
                    }
                    else
                    {

                        // Each document tab builds its own ZarzadzanieZrodlamiDokumentow over the
                        // settings store and dialog services; TiPrzyjecia and TiWydania do not
                        // share one.
                        IZarzadzanieZrodlamiDokumentow zrodla = new ZarzadzanieZrodlamiDokumentow(this._bazaUstawien, this._windowService,this._messageService);
                        // _historiaCore fills eight parameters of this view model, next to the
                        // settings store, file settings, dialog services, the sources object and
                        // the filters. The view also takes the file settings.
                        var viewDokumenty = new PrzyjeciaView(new PrzyjeciaViewModel(this._bazaUstawien, this._bazaUstawienPlikowych, this._windowService, 
                                this._messageService, this._historiaCore, zrodla,
                                this._filtry, this._historiaCore,
                                this._historiaCore, this._historiaCore, this._historiaCore, this._historiaCore,
                                this._historiaCore, this._historiaCore)
                            , this._bazaUstawienPlikowych);
                        this.StcPrzyjecia.Children.Add(viewDokumenty);
                    }
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec Ładowania PRZYJECIA");
                }
            }

            if (Equals(item, this.TiWydania))
            {
                if (this.StcWydania.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie WYDANIA");
                    if (AdminPrefs.Instance.WlaczoneWydania == false)
                    {
                        this.StcWydania.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.WydaniaDostepnosc) == false)
                    {
                        this.StcWydania.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.WydaniaDostepnosc));
                    }
                    else
                    {
                        IZarzadzanieZrodlamiDokumentow zrodla = new ZarzadzanieZrodlamiDokumentow(this._bazaUstawien, this._windowService ,this._messageService);
                        // Same argument list as PrzyjeciaViewModel: _historiaCore in eight
                        // parameters, with its own sources object.
                        var viewDokumenty = new WydaniaView(new WydaniaViewModel(this._bazaUstawien, this._bazaUstawienPlikowych, this._windowService, this._messageService,
                                this._historiaCore, zrodla,
                                this._filtry, this._historiaCore,
                                this._historiaCore, this._historiaCore, this._historiaCore, this._historiaCore,
                                this._historiaCore, this._historiaCore), this._bazaUstawienPlikowych);
                        this.StcWydania.Children.Add(viewDokumenty);
                    }
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec Ładowania WYDANIA");
                }
            }

            if (Equals(item, this.tiApaczka))
            {
                if (this.stcApaczka.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie APACZKA");
                    if (AdminPrefs.Instance.WlaczonaApaczka == false)
                    {
                        this.stcApaczka.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.ApaczkaDostepnosc) == false)
                    {
                        this.stcApaczka.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.ApaczkaDostepnosc));
                    }
                    else
                    {
                        // Built from _historia, the filters, dialog services, contractor search,
                        // list writer and notifications.
                        ListyApaczkaView listyAktualne = new ListyApaczkaView(new ListyApaczkaViewModel(this._historia, this._filtry, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, this._powiadomienia));
                        this.stcApaczka.Children.Add(listyAktualne);
                    }
                }
            }

            if (Equals(item, this.TiCzechLogistic))
            {
                if (this.StcCzechLogistic.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie CZECH LOGISTIC");
                    if (AdminPrefs.Instance.WlaczonyCzechLogistic == false)
                    {
                        this.StcCzechLogistic.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.CzechLogisticDostepnosc) == false)
                    {
                        this.StcCzechLogistic.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.CzechLogisticDostepnosc));
                    }
                    else
                    {
                        // _historiaCore comes first and _historia fills three later parameters.
                        // The country dictionary is the shared _slownikKrajowAktualizowany
                        // instance.
                        ListyCzechLogisticView listyAktualne = new ListyCzechLogisticView(new ListyCzechLogisticViewModel(this._historiaCore, this._filtry, this._windowService, 
                            this._messageService,this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, this._powiadomienia, this._wyborOpakowan, _bazaUstawienPlikowych,
                            _bazaUstawien, _historia, _historia, _historia, _slownikKrajowAktualizowany));
                        this.StcCzechLogistic.Children.Add(listyAktualne);
                    }
                }
            }

            if (Equals(item, this.tiEurohermes))
            {
                if (this.stcEurohermes.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie EUROHERMES");
                    if (AdminPrefs.Instance.WlaczonyEurohermes == false)
                    {
                        this.stcEurohermes.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.EurohermesDostepnosc) == false)
                    {
                        this.stcEurohermes.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.EurohermesDostepnosc));
                    }
                    else
                    {
                        // _historia fills six parameters here. The notification history is the
                        // shared field, while the country dictionary is a fresh one from the
                        // factory.
                        ListyEurohermesView listyAktualne = new ListyEurohermesView(new ListyEurohermesViewModel(this._historia, this._filtry, this._windowService, this._messageService,
                            this._bazaUstawienPlikowych, this._historia, this._historia, this._historia, this._historia, this._historiaPowiadomien, this._historia,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, Model.SLOWNIKI.IHistoriaSlownikKrajowFactory.GetSlownikAktualizowany(_historia), this._powiadomienia));
                        this.stcEurohermes.Children.Add(listyAktualne);
                    }
                }
            }

            if (Equals(item, this.tiFedex))
            {
                if (this.stcFedEx.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie FEDEX");
                    if (AdminPrefs.Instance.WlaczonyFedEx == false)
                    {
                        this.stcFedEx.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.FedExDostepnosc) == false)
                    {
                        this.stcFedEx.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.FedExDostepnosc));
                    }
                    else
                    {
                        // The FedEx view model is hosted in ListyAktualneView. It takes _historia
                        // in two parameters, file settings and the package type mapping.
                        ListyAktualneView listyAktualne = new ListyAktualneView(new ListyFedExViewModel(this._historia, this._filtry, this._windowService, this._messageService,
                            this._historia, this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, this._powiadomienia, this._bazaUstawienPlikowych, _mapowanieRodzajowPaczek));
                        this.stcFedEx.Children.Add(listyAktualne);
                    }
                }
            }

            if (Equals(item, this.tiTba))
            {
                if (this.stcTba.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie TBA");
                    if (AdminPrefs.Instance.WlaczonyTba == false)
                    {
                        this.stcTba.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.TbaDostepnosc) == false)
                    {
                        this.stcTba.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.TbaDostepnosc));
                    }
                    else
                    {
                        // Takes only _historia and the shared filters; no dialog or notification
                        // services are passed.
                        ListyAktualneTbaView listyAktualne = new ListyAktualneTbaView(new ListyAktualneTbaViewModel(this._historia, this._filtry));
                        this.stcTba.Children.Add(listyAktualne);
                    }
                }
            }

            if (Equals(item, this.tiDeltaKurier))
            {
                if (this.stcDeltaKurier.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie DELTA KURIER");
                    if (AdminPrefs.Instance.WlaczonyDeltaKurier == false)
                    {
                        this.stcDeltaKurier.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.DeltaKurierDostepnosc) == false)
                    {
                        this.stcDeltaKurier.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.DeltaKurierDostepnosc));
                    }
                    else
                    {
                        // Like the TBA tab, only _historia and the shared filters are passed.
                        ListyDeltaView listyAktualne = new ListyDeltaView(new ListyDeltaViewModel(this._historia, this._filtry));
                        this.stcDeltaKurier.Children.Add(listyAktualne);
                    }
                }
            }

            if (Equals(item, this.tiDpd))
            {
                if (this.stcDPD.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie DPD");
                    if (AdminPrefs.Instance.WlaczonyDPD == false)
                    {
                        this.stcDPD.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.DpdDostepnosc) == false)
                    {
                        this.stcDPD.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.DpdDostepnosc));
                    }
                    else
                    {
                        // Here the filters come first, before _historia. The packaging chooser is
                        // included with the usual dialog, search, writer and notification
                        // services.
                        ListyDPDView listyAktualne = new ListyDPDView(new ListyDPDViewModel(this._filtry, this._historia, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, this._powiadomienia, this._wyborOpakowan));
                        this.stcDPD.Children.Add(listyAktualne);
                    }
                }
            }

            if (Equals(item, this.tiDsv))
            {
                if (this.stcDsv.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie DSV");
                    if (AdminPrefs.Instance.WlaczonyDsv == false)
                    {
                        this.stcDsv.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.DsvDostepnosc) == false)
                    {
                        this.stcDsv.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.DsvDostepnosc));
                    }
                    else
                    {
                        // Gets _historiaCore, a fresh updated country dictionary, file settings
                        // and notifications; no list writer is passed.
                        ListyDsvView listyAktualne = new ListyDsvView(new ListyDsvViewModel(this._historia, this._filtry, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._historiaCore, Model.SLOWNIKI.IHistoriaSlownikKrajowFactory.GetSlownikAktualizowany(_historia),
                            this._bazaUstawienPlikowych, this._powiadomienia));
                        this.stcDsv.Children.Add(listyAktualne);
                    }
                }
            }

            // The tiPocztaPolska tab fills the stcZbiory panel, and its view model is
            // ZbioryViewModel.
            if (Equals(item, this.tiPocztaPolska))
            {
                if (this.stcZbiory.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie Poczty Polskiej");
                    if (AdminPrefs.Instance.WlaczonaPocztaPolska == false)
                    {
                        this.stcZbiory.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PocztaDostepnosc) ==
                             false)
                    {
                        this.stcZbiory.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PocztaDostepnosc));
                    }
                    else
                    {
                        // No list writer and no packaging chooser; contractor search and
                        // notifications come after the dialog services.
                        ZbioryView listyAktualne = new ZbioryView(new ZbioryViewModel(this._historia, this._filtry, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._powiadomienia));
                        this.stcZbiory.Children.Add(listyAktualne);
                    }
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec Ładowanie Poczty Polskiej");
                }
            }

            if (Equals(item, this.TiPostInternational))
            {
                if (this.StcPostInternational.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie POST INTERNATIONAL");
                    if (AdminPrefs.Instance.WlaczonyPostInternational == false)
                    {
                        this.StcPostInternational.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PostIntDostepnosc) == false)
                    {
                        this.StcPostInternational.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PostIntDostepnosc));
                    }
                    else
                    {
                        // Starts with _historiaCore. _historia fills the last three parameters,
                        // after the settings store.
                        ListyPostIntView listyAktualne = new ListyPostIntView(new ListyPostIntViewModel(_historiaCore, this._filtry, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, this._powiadomienia, this._wyborOpakowan, _bazaUstawienPlikowych,
                            _bazaUstawien, _historia, _historia, _historia));
                        this.StcPostInternational.Children.Add(listyAktualne);
                    }
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec Ładowanie Poczty Polskiej");
                }
            }

            if (Equals(item, this.tiInpost))
            {
                // tiInpost fills the stcInPostKurier panel.
                if (this.stcInPostKurier.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie InPost Kurier");
                    if (AdminPrefs.Instance.WlaczonyInPostKurier == false)
                    {
                        this.stcInPostKurier.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.InPostKurierDostepnosc) ==
                             false)
                    {
                        this.stcInPostKurier.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.InPostKurierDostepnosc));
                    }
                    else
                    {
                        ListyInPostView listyAktualne = new ListyInPostView(new ListyInPostViewModel(this._historia, this._filtry, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, this._powiadomienia));
                        this.stcInPostKurier.Children.Add(listyAktualne);
                    }
                    
                }
            }
           
            if (Equals(item, this.tiInpostShipX))
            {
                if (this.stcInPostShipX.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie InPost ShipX");
                    if (AdminPrefs.Instance.WlaczonyInPostShipX == false)
                    {
                        this.stcInPostShipX.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.InPostShipXDostepnosc) ==
                             false)
                    {
                        this.stcInPostShipX.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.InPostShipXDostepnosc));
                    }
                    else
                    {
                        // The printouts directory path is passed together with both settings
                        // stores, the contractor search, notifications and the packaging chooser.
                        ListyInPostShipXView listyAktualne = new ListyInPostShipXView(
                            new ListyInPostShipXViewModel(this._historia, this._filtry, this._windowService, this._messageService, this._bazaUstawienPlikowych, 
                            this._bazaUstawien, Serializacja.GetKatalogAplikacji(ModelSTD.COMMON.ENUMS.MiejsceZapisu.Wydruki), this._wyszukiwarkaKontrahentow, this._powiadomienia, _wyborOpakowan));
                        this.stcInPostShipX.Children.Add(listyAktualne);
                    }
                }
            }

            if (Equals(item, this.tiJasFbg))
            {
                if (this.stcJasFbg.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie JAS FBG");
                    if (AdminPrefs.Instance.WlaczonyJasFbg == false)
                    {
                        this.stcJasFbg.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.JasDostepnosc) == false)
                    {
                        this.stcJasFbg.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.JasDostepnosc));
                    }
                    else
                    {
                        // _historiaCore comes first. _historia fills six parameters after the
                        // filters, and notifications come last.
                        var jasView = new ListyJasView(new ListyJasViewModel(_historiaCore, this._windowService, this._messageService, this._bazaUstawienPlikowych,
                            _bazaUstawien, this._wyszukiwarkaKontrahentow, this._filtry, _historia, _historia, _historia, _historia, _historia,
                            _historia, this._powiadomienia));
                        this.stcJasFbg.Children.Add(jasView);
                    }
                }
            }

            if (Equals(item, this.TiPacketa))
            {
                if (this.StcPacketa.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie PACKETA");
                    if (AdminPrefs.Instance.WlaczonyPacketa == false)
                    {
                        this.StcPacketa.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PacketaDostepnosc) == false)
                    {
                        this.StcPacketa.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PacketaDostepnosc));
                    }
                    else
                    {
                        // _historia fills four parameters. This tab takes the _slownikKrajow
                        // dictionary rather than the updated one.
                        ListyPacketaView listyAktualne = new ListyPacketaView(new ListyPacketaViewModel(_historiaCore, this._filtry, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, this._powiadomienia, this._wyborOpakowan, _bazaUstawienPlikowych,
                            _bazaUstawien, _historia, _historia, _historia, _historia, _slownikKrajow));
                        this.StcPacketa.Children.Add(listyAktualne);
                    }
                }
            }

            if (Equals(item, this.tiPaczkomaty))
            {
                if (this.stcPaczkomaty.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie Paczkomaty");
                    if (AdminPrefs.Instance.WlaczonePaczkomaty == false)
                    {
                        this.stcPaczkomaty.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.InPostPaczkomatyDostepnosc) == false)
                    {
                        // Gated by the InPostPaczkomatyDostepnosc permission, not by a name
                        // matching the tab field.
                        this.stcPaczkomaty.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.InPostPaczkomatyDostepnosc));
                    }
                    else
                    {
                        ListyPaczkomatView listyAktualne = new ListyPaczkomatView(new ListyPaczkomatViewModel(this._historia, this._filtry, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, this._powiadomienia));
                        this.stcPaczkomaty.Children.Add(listyAktualne);
                    }
                }
            }

            if (Equals(item, this.tiPatronService))
            {
                if (this.stcPatronService.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie Patron Servcie");
                    if (AdminPrefs.Instance.WlaczonyPatronService == false)
                    {
                        this.stcPatronService.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PatronServiceDostepnosc) == false)
                    {
                        this.stcPatronService.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PatronServiceDostepnosc));
                    }
                    else
                    {
                        ListyPatronView listyAktualne = new ListyPatronView(new ListyPatronViewModel(this._historia, this._filtry, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, this._powiadomienia));
                        this.stcPatronService.Children.Add(listyAktualne);
                    }
                }
            }

            if (Equals(item, this.TiOlza))
            {
                if (this.StcOlza.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie OLZA LOGISTIC");
                    if (AdminPrefs.Instance.WlaczonyOlzaLogistic == false)
                    {
                        this.StcOlza.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.OlzaLogisticDostepnosc) == false)
                    {
                        this.StcOlza.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.OlzaLogisticDostepnosc));
                    }
                    else
                    {
                        // Dialog services come first here. _historia fills four parameters, with
                        // _slownikKrajow and _historiaCore between them.
                        var odczytListyOlza = new ListyOlzaView(new ListyOlzaViewModel(this._windowService, this._messageService,
                            this._zapisywarkaDanychListu, this._bazaUstawien, this._bazaUstawienPlikowych, this._filtry, this._wyszukiwarkaKontrahentow,
                            this._powiadomienia, this._wyborOpakowan, _historia, _historia, _historia, _slownikKrajow, _historiaCore, _historia));

                        this.StcOlza.Children.Add(odczytListyOlza);
                    }
                }
            }

            if (Equals(item, this.tiPaczkaWRuch))
            {
                // tiPaczkaWRuch fills stcPaczkaWRuch and is checked against the PWRDostepnosc
                // permission.
                if (this.stcPaczkaWRuch.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie ORLEN PACZKA");
                    if (AdminPrefs.Instance.WlaczonaPaczkaWRuch == false)
                    {
                        this.stcPaczkaWRuch.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PWRDostepnosc) ==
                             false)
                    {
                        this.stcPaczkaWRuch.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PWRDostepnosc));
                    }
                    else
                    {


                        // ListyPWRViewModel takes _historiaCore last, with no list writer and no
                        // notification service.
                        ListyPWRView listyAktualne = new ListyPWRView(new ListyPWRViewModel(this._historia, this._filtry, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, _historiaCore));
                        this.stcPaczkaWRuch.Children.Add(listyAktualne);
                    }
                }
            }

            if (Equals(item, this.tiSuus))
            {
                if (this.stcSuus.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie SUUS");
                    if (AdminPrefs.Instance.WlaczonySuus == false)
                    {
                        this.stcSuus.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SuusDostepnosc) ==
                             false)
                    {
                        this.stcSuus.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SuusDostepnosc));
                    }
                    else
                    {
                        // No notification service. It gets the packaging chooser and both settings
                        // stores.
                        ListySuusView listyAktualne = new ListySuusView(new ListySuusViewModel(this._historia, this._filtry, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, this._wyborOpakowan, this._bazaUstawien,
                            this._bazaUstawienPlikowych));
                        this.stcSuus.Children.Add(listyAktualne);
                    }
                }
            }

            if (Equals(item, this.TiPharmalink))
            {
                if (this.StcPharmalink.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie PHARMALINK");
                    if (AdminPrefs.Instance.WlaczonyPharmalink == false)
                    {
                        this.StcPharmalink.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PharmalinkDostepnosc) == false)
                    {
                        this.StcPharmalink.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PharmalinkDostepnosc));
                    }
                    else
                    {
                        // _historia fills three parameters, followed by _slownikKrajow,
                        // _historiaCore and the package type mapping.
                        var odczytListyPharma = new ListyPharmalinkView(new ListyPharmalinkViewModel(this._windowService, this._messageService,
                            this._zapisywarkaDanychListu, this._bazaUstawien, this._bazaUstawienPlikowych, this._filtry, this._wyszukiwarkaKontrahentow,
                            this._powiadomienia, this._wyborOpakowan, _historia, _historia, _historia, _slownikKrajow, _historiaCore, _mapowanieRodzajowPaczek));

                        this.StcPharmalink.Children.Add(odczytListyPharma);
                    }

                }
            }

            if (Equals(item, this.TiPolkurier))
            {
                if (this.StcPolkurier.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie POLKURIER");
                    if (AdminPrefs.Instance.WlaczonyPolkurier == false)
                    {
                        this.StcPolkurier.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PolkurierDostepnosc) == false)
                    {
                        this.StcPolkurier.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PolkurierDostepnosc));
                    }
                    else
                    {
                        // Same argument list as ListyPharmalinkViewModel, with this tab's own view
                        // model type.
                        var odczytListyPharma = new ListyPolkurierView(new ListyPolkurierViewModel(this._windowService, this._messageService,
                            this._zapisywarkaDanychListu, this._bazaUstawien, this._bazaUstawienPlikowych, this._filtry, this._wyszukiwarkaKontrahentow,
                            this._powiadomienia, this._wyborOpakowan, _historia, _historia, _historia, _slownikKrajow, _historiaCore, _mapowanieRodzajowPaczek));

                        this.StcPolkurier.Children.Add(odczytListyPharma);
                    }
                }
            }

            if (Equals(item, this.TiRhenus))
            {
                if (this.StcRhenus.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanei Rhenus");
                    if (AdminPrefs.Instance.WlaczonyRhenus == false)
                    {
                        this.StcRhenus.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.RhenusDostepnosc) == false)
                    {
                        this.StcRhenus.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.RhenusDostepnosc));
                    }
                    else
                    {
                        // The view is built straight from _historia and the filters; no view model
                        // is created here.
                        var odczytListyRhenus = new ListyRhenusView(_historia, _filtry);
                        this.StcRhenus.Children.Add(odczytListyRhenus);

                    }
                }
            }

            if (Equals(item, this.TiRaben))
            {
                if (this.StcRaben.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie Raben");
                    if (AdminPrefs.Instance.WlaczonyRaben == false)
                    {
                        this.StcRaben.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.RabenDostepnosc) == false)
                    {
                        this.StcRaben.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.RabenDostepnosc));
                    }
                    else
                    {
                        // Profile packaging settings are read through the settings store, and two
                        // name/description lists are read from _historia.WartosciSlownikowe.
                        var ustawieniaOpakowan =
                            this._bazaUstawien.PobierzUstawienieAktualnegoProfilu<SlownikOpakowanRaben>(ModelSTD.USTAWIENIA.
                                ENUMS.RodzajUstawienia.RabenSlownikOpakowan);
                        var rodzajeOpakowan = SlownikiHelpers.GetNazwaOpis(_historia.WartosciSlownikowe,
                            SlownikDefionowany.RodzajOpakowaniaRaben);
                        var typyOpakowan = SlownikiHelpers.GetNazwaOpis(_historia.WartosciSlownikowe,
                            SlownikDefionowany.TypTowaruRaben);
                        // The view model takes a HistoriaRaben built over _historia, the shared
                        // filters, and _historia three more times.
                        var odczytListyRaben = new ListyRabenView(new ListyRabenViewModel(new ModelSTD.PRZEWOZNIK.RABEN.HistoriaRaben(_historia), this._filtry,
                            _historia, _historia, _historia));

                        this.StcRaben.Children.Add(odczytListyRaben);
                    }
                }
            }

            if (Equals(item, this.tiGeis))
            {
                if (this.stcGeis.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie GEIS");
                    if (AdminPrefs.Instance.WlaczonyGeis == false)
                    {
                        this.stcGeis.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.GeisDostepnosc) == false)
                    {
                        this.stcGeis.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.GeisDostepnosc));
                    }
                    else
                    {
                        // Built from _historia, filters, dialog services, contractor search, list
                        // writer and notifications.
                        ListyGeisView listyAktualne = new ListyGeisView(new ListyGeisViewModel(this._historia, this._filtry, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, this._powiadomienia));
                        this.stcGeis.Children.Add(listyAktualne);
                    }
                    
                }
            }

            if (Equals(item, this.tiGls))
            {
                if (this.stcGls.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie GLS");
                    if (AdminPrefs.Instance.WlaczonyGls == false)
                    {
                        this.stcGls.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.GlsDostepnosc) == false)
                    {
                        this.stcGls.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.GlsDostepnosc));
                    }
                    else
                    {
                        // Same as the Geis tab, plus the packaging chooser.
                        ListyGlsView listyAktualne = new ListyGlsView(new ListyGlsViewModel(this._historia, this._filtry, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, this._powiadomienia, this._wyborOpakowan));
                        this.stcGls.Children.Add(listyAktualne);
                    }
                   
                }
            }

            if (Equals(item, this.tiGlsCzech))
            {
                if (this.stcGlsCz.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie GLS CZ");
                    if (AdminPrefs.Instance.WlaczonyGlsCz == false)
                    {
                        this.stcGlsCz.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.GlsCzDostepnosc) == false)
                    {
                        this.stcGlsCz.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.GlsCzDostepnosc));
                    }
                    else
                    {
                        // No notification service and no packaging chooser.
                        ListyGlsCzView listyAktualne = new ListyGlsCzView(new ListyGlsCzViewModel(this._historia, this._filtry, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu));
                        this.stcGlsCz.Children.Add(listyAktualne);
                    }
                    
                }
            }

            if (Equals(item, this.tiGlsDe))
            {
                if (this.StcGlsDe.Children.Count > 0)
                {
                    
                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie GLS DE");
                    if (AdminPrefs.Instance.WlaczonyGlsDe == false)
                    {
                        this.StcGlsDe.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.GlsDeDostepnosc) == false)
                    {
                        this.StcGlsDe.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.GlsDeDostepnosc));
                    }
                    else
                    {
                        // _historiaCore comes first. _historia fills six parameters, with a fresh
                        // updated country dictionary between them and notifications last.
                        ListyGlsDeView listyAktualne = new ListyGlsDeView(new ListyGlsDeViewModel(this._historiaCore, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, this._bazaUstawien, this._bazaUstawienPlikowych, this._filtry,
                            this._historia, this._historia, this._historia, this._historia, Model.SLOWNIKI.IHistoriaSlownikKrajowFactory.GetSlownikAktualizowany(_historia), this._historia, this._historia, this._powiadomienia));
                        this.StcGlsDe.Children.Add(listyAktualne);
                    }
                    
                }
            }

            if (Equals(item, this.tiGlsHu))
            {
                if (this.StcGlsHu.Children.Count > 0)
                {
                    
                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie GLS HU");
                    if (AdminPrefs.Instance.WlaczonyGlsHu == false)
                    {
                        this.StcGlsHu.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.GlsHuDostepnosc) == false)
                    {
                        this.StcGlsHu.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.GlsHuDostepnosc));
                    }
                    else
                    {
                        // tiGlsHu, tiGlsRo and tiGlsSk share ListyGlsHuView and
                        // ListyGlsHuViewModel. Only the KrajGlsHu value and the panel differ:
                        // Wegry here, Rumunia for tiGlsRo, Slowacja for tiGlsSk. Each tab builds
                        // its own instance, so the three can be open at once.
                        ListyGlsHuView listyAktualne = new ListyGlsHuView(new ListyGlsHuViewModel(this._historiaCore, this._filtry, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, this._powiadomienia, this._wyborOpakowan, this._bazaUstawienPlikowych,
                            _bazaUstawien, this._historia, this._historia, this._historia, Model.PRZEWOZNIK.GLS_HU.ENUMS.KrajGlsHu.Wegry, this._historia, _slownikKrajow, _historia));
                        this.StcGlsHu.Children.Add(listyAktualne);
                    }
                    
                }
            }

            if (Equals(item, this.tiGlsRo))
            {
                if (this.StcGlsRo.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie GLS RO");
                    if (AdminPrefs.Instance.WlaczonyGlsRo == false)
                    {
                        this.StcGlsRo.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.GlsRoDostepnosc) == false)
                    {
                        this.StcGlsRo.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.GlsRoDostepnosc));
                    }
                    else
                    {
                        // Rumunia selects this tab's country. The rest of the arguments match the
                        // tiGlsHu block.
                        ListyGlsHuView listyAktualne = new ListyGlsHuView(new ListyGlsHuViewModel(this._historiaCore, this._filtry, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, this._powiadomienia, this._wyborOpakowan,
                            this._bazaUstawienPlikowych, _bazaUstawien, this._historia, this._historia, this._historia,
                            Model.PRZEWOZNIK.GLS_HU.ENUMS.KrajGlsHu.Rumunia, this._historia, this._slownikKrajow, this._historia));
                        this.StcGlsRo.Children.Add(listyAktualne);
                    }
                    
                }
            }

            if (Equals(item, this.tiGlsSk))
            {
                if (this.StcGlsSk.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie GLS SK");
                    if (AdminPrefs.Instance.WlaczonyGlsSk == false)
                    {
                        this.StcGlsSk.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.GlsSkDostepnosc) == false)
                    {
                        this.StcGlsSk.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.GlsSkDostepnosc));
                    }
                    else
                    {
                        // Slowacja selects this tab's country. The rest of the arguments match the
                        // tiGlsHu block.
                        ListyGlsHuView listyAktualne = new ListyGlsHuView(new ListyGlsHuViewModel(this._historiaCore, this._filtry, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, this._powiadomienia, this._wyborOpakowan,
                            this._bazaUstawienPlikowych, _bazaUstawien, this._historia, this._historia, this._historia,
                            Model.PRZEWOZNIK.GLS_HU.ENUMS.KrajGlsHu.Slowacja, this._historia, this._slownikKrajow, this._historia));
                        this.StcGlsSk.Children.Add(listyAktualne);
                    }
                    
                }
            }

            if (Equals(item, this.tiDhl))
            {
                // tiDhl fills the stcDhl24 panel.
                if (this.stcDhl24.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie DHL");
                    if (AdminPrefs.Instance.WlaczonyDhl24 == false)
                    {
                        this.stcDhl24.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.Dhl24Dostepnosc) == false)
                    {
                        this.stcDhl24.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.Dhl24Dostepnosc));
                    }
                    else
                    {
                        // No list writer is passed. The packaging chooser comes last.
                        ListyDhlView listyAktualne = new ListyDhlView(new ListyDhlViewModel(this._historia, this._filtry, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._powiadomienia, this._wyborOpakowan));
                        this.stcDhl24.Children.Add(listyAktualne);
                    }
                }
            }

            if (Equals(item, this.tiDhlParcelShop))
            {
                if (this.stcDhlParcelShop.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie DHL PARCEL SHOP");
                    if (AdminPrefs.Instance.WlaczonyDhlParcelShop == false)
                    {
                        this.stcDhlParcelShop.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.DhlParcelShopDostepnosc) ==
                             false)
                    {
                        this.stcDhlParcelShop.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.DhlParcelShopDostepnosc));
                    }
                    else
                    {
                        // Takes file settings and a fresh updated country dictionary along with
                        // the search, writer and notification services.
                        ListyDhlParcelShopView listyAktualne = new ListyDhlParcelShopView(new ListyDhlParcelShopViewModel(this._historia, this._filtry,
                            this._windowService, this._messageService, this._bazaUstawienPlikowych,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, Model.SLOWNIKI.IHistoriaSlownikKrajowFactory.GetSlownikAktualizowany(_historia),
                            this._powiadomienia));
                        this.stcDhlParcelShop.Children.Add(listyAktualne);
                    }
                }
            }

            if (Equals(item, this.tiPaketo))
            {
                // tiPaketo fills stcOmnisell and is gated by the WlaczonyOmnisell switch and the
                // OmnisellDostepnosc permission.
                if (this.stcOmnisell.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie OMNISELL");
                    if (AdminPrefs.Instance.WlaczonyOmnisell == false)
                    {
                        this.stcOmnisell.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.OmnisellDostepnosc) == false)
                    {
                        this.stcOmnisell.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.OmnisellDostepnosc));
                    }
                    else
                    {
                        ListyOmnisellView listyAktualne = new ListyOmnisellView(new ListyOmnisellViewModel(this._historia, this._filtry,
                            this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu));
                        this.stcOmnisell.Children.Add(listyAktualne);
                    }
                    
                }
            }

            if (Equals(item, this.TiPekaes))
            {
                if (this.stcPekaes.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie PEKAES");
                    if (AdminPrefs.Instance.WlaczonyPekaes == false)
                    {
                        this.stcPekaes.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PekaesDostepnosc) == false)
                    {
                        this.stcPekaes.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PekaesDostepnosc));
                    }
                    else
                    {
                        // Built from _historia, filters, dialog services, contractor search, list
                        // writer and notifications.
                        ListyPekaesView listyAktualne = new ListyPekaesView(new ListyPekaesViewModel(this._historia, this._filtry, this._windowService, this._messageService,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, this._powiadomienia));
                        this.stcPekaes.Children.Add(listyAktualne);
                    }
                }
            }

            if (Equals(item, this.tiSwiatPrzesylek))
            {
                if (this.stcSwiatPrzesylek.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie ŚWIAT PRZESYŁEK");
                    if (AdminPrefs.Instance.WlaczonySwiatPrzesylek == false)
                    {
                        this.stcSwiatPrzesylek.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SwiatPrzesylekDostepnosc) ==
                             false)
                    {
                        this.stcSwiatPrzesylek.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SwiatPrzesylekDostepnosc));
                    }
                    else
                    {
                        // Builds its own HistoriaPowiadomien and HistoriaSwiatPrzesylek over
                        // _historia instead of using shared ones. _historia fills five more
                        // parameters, and no notification service is passed.
                        ListySwiatPrzesylekView listyAktualne = new ListySwiatPrzesylekView(new ListySwiatPrzesylekViewModel(this._historia, this._filtry,
                            this._historia, this._historia, this._historia, new HistoriaPowiadomien(this._historia), this._historia,
                            this._historia, new HistoriaSwiatPrzesylek(this._historia), this._bazaUstawien,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu));
                        this.stcSwiatPrzesylek.Children.Add(listyAktualne);
                    }
                    
                }
            }

            if (Equals(item, this.TiSchenker))
            {
                if (this.StcSchenker.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie DB SCHENKER");
                    if (AdminPrefs.Instance.WlaczonySchenker == false)
                    {
                        this.StcSchenker.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SchenkerDostepnosc) == false)
                    {
                        this.StcSchenker.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SchenkerDostepnosc));
                    }
                    else
                    {
                        // Argument order differs from most carrier tabs: the contractor search
                        // comes before the message service, and the window service follows.
                        var schenker = new ListySchenkerView(new ListySchenkerViewModel(this._historia, this._filtry,
                            this._wyszukiwarkaKontrahentow, this._messageService, this._windowService, this._zapisywarkaDanychListu, this._powiadomienia,
                            this._slownikKrajow, this._wyborOpakowan, this._bazaUstawien, _bazaUstawienPlikowych, _historiaCore, _mapowanieRodzajowPaczek));

                        this.StcSchenker.Children.Add(schenker);

                    }
                    
                }
            }

            if (Equals(item, this.tiSkyLogistic))
            {
                if (this.stcSkyLogistic.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie SKY LOGISTIC");
                    if (AdminPrefs.Instance.WlaczonySkyLogistic == false)
                    {
                        this.stcSkyLogistic.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SkyLogisticDostepnosc) == false)
                    {
                        this.stcSkyLogistic.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SkyLogisticDostepnosc));
                    }
                    else
                    {
                        // These locals only retype _historia to the interfaces the view model
                        // expects. All five refer to the same object.
                        Model.INTERFEJSY.IUsuwanieListu usuwaniesListu = this._historia;
                        IHistoriaList historiaList = this._historia;
                        IHistoriaSlownikPaczek historiaPaczek = this._historia;
                        IZmianaStatusuNaZamkniety zmianyStatusu = this._historia;
                        ModelSTD.INTERFEJSY.IPobieraListyHistoryczneDoPowiadomien odczytHistoryczny = this._historia;
                        ListySkyLogisticView listyAktualne = new ListySkyLogisticView(new ListySkyLogisticViewModel(this._historia, this._filtry, this._windowService, this._messageService,
                            this._bazaUstawienPlikowych, usuwaniesListu, historiaList, historiaPaczek, zmianyStatusu, this._historiaPowiadomien, odczytHistoryczny,
                            this._wyszukiwarkaKontrahentow, this._zapisywarkaDanychListu, Model.SLOWNIKI.IHistoriaSlownikKrajowFactory.GetSlownikAktualizowany(_historia),this._powiadomienia));
                        this.stcSkyLogistic.Children.Add(listyAktualne);
                    }
                   
                }
            }

            if (Equals(item, this.tiUps))
            {
                if (this.stcUps.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie UPS");
                    if (AdminPrefs.Instance.WlaczonyUps == false)
                    {
                        this.stcUps.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.UpsDostepnosc) == false)
                    {
                        this.stcUps.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.UpsDostepnosc));
                    }
                    else
                    {
                        // Takes the shared _slownikKrajowAktualizowany. The message service is
                        // passed before the window service.
                        ListyUpsView listyAktualne = new ListyUpsView(new ListyUpsViewModel(this._historia, this._filtry, this._wyszukiwarkaKontrahentow,
                            this._messageService, this._windowService, this._zapisywarkaDanychListu, this._powiadomienia, this._slownikKrajowAktualizowany));
                        this.stcUps.Children.Add(listyAktualne);
                    }
                    
                }
            }

            if (Equals(item, this.tiWza))
            {
                if (this.stcWza.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie WzA");
                    if (AdminPrefs.Instance.WlaczonyWza == false)
                    {
                        this.stcWza.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.WzaDostepnosc) == false)
                    {
                        this.stcWza.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.WzaDostepnosc));
                    }
                    else
                    {
                        // Like the UPS tab, plus the packaging chooser, file settings,
                        // _historiaCore and the package type mapping.
                        ListyWzaView listyAktualne = new ListyWzaView(new ListyWzaViewModel(this._historia, this._filtry, this._wyszukiwarkaKontrahentow,
                            this._messageService, this._windowService, this._zapisywarkaDanychListu, this._powiadomienia, this._slownikKrajowAktualizowany,
                            this._wyborOpakowan, this._bazaUstawienPlikowych, _historiaCore, _mapowanieRodzajowPaczek));
                        this.stcWza.Children.Add(listyAktualne);
                    }
                    
                }
            }

            if (Equals(item, this.tiInnyPrzewoznik))
            {
                if (this.stInnyPrzewoznik.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie INNY PRZEWOŹNIK");
                    if (AdminPrefs.Instance.WlaczonyInnyPrzewoznik == false)
                    {
                        this.stInnyPrzewoznik.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.InnyPrzewoznikDostepnosc) ==
                             false)
                    {
                        this.stInnyPrzewoznik.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.InnyPrzewoznikDostepnosc));
                    }
                    else
                    {
                        // Takes only _historia, the filters and notifications.
                        ListyInnegoPrzewoznikaView listyAktualne = new ListyInnegoPrzewoznikaView(new ListyInnegoPrzewoznikaViewModel(this._historia, this._filtry,
                            this._powiadomienia));
                        this.stInnyPrzewoznik.Children.Add(listyAktualne);
                    }
                    
                }
            }

            if (Equals(item, this.tiPowiadomienia))
            {
                if (this.stcPowiadomienia.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanei Powiadomienia");
                    if (AdminPrefs.Instance.WlaczonePowiadomienia == false)
                    {
                        this.stcPowiadomienia.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PowiadomieniaDostepnosc) == false)
                    {
                        this.stcPowiadomienia.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PowiadomieniaDostepnosc));
                    }
                    else
                    {
                        // Gets a new HistoriaPowiadomien, the dictionary values from _historia, a
                        // fresh updated country dictionary and the shared notification service.
                        ListaPowiadomienView listaPowiadomienView =
                            new ListaPowiadomienView(new ListaPowiadomienViewModel(new HistoriaPowiadomien(this._historia), this._filtry, this._bazaUstawien,
                                this._historia.WartosciSlownikowe, Model.SLOWNIKI.IHistoriaSlownikKrajowFactory.GetSlownikAktualizowany(_historia), this._powiadomienia));
                        this.stcPowiadomienia.Children.Add(listaPowiadomienView);
                    }
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec Ładowanei Powiadomienia");
                }
            }

            if (Equals(item, this.tiRozliczaniePobran))
            {
                if (this.stcRozliczaniePobran.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Rozliczanie pobrań");
                    if (AdminPrefs.Instance.WlaczoneRozliczaniePobran == false)
                    {
                        this.stcRozliczaniePobran.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.RozliczaniePobranDostepnosc) ==
                             false)
                    {
                        this.stcRozliczaniePobran.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.RozliczaniePobranDostepnosc));
                    }
                    else
                    {
                        // _historia fills the first and the last parameter.
                        PobraniaView pobraniaView = new PobraniaView(new PobraniaViewModel(_historia, this._filtry, this._messageService, this._windowService, this._historia));
                        this.stcRozliczaniePobran.Children.Add(pobraniaView);
                    }
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec Rozliczanie pobrań");
                }
            }

            if (Equals(item, this.tiHistoria))
            {
                if (this.stcHistoria.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Historia");
                    if (AdminPrefs.Instance.WlaczonaHistoria == false)
                    {
                        this.stcHistoria.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.HistoriaDostepnosc) == false)
                    {
                        this.stcHistoria.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.HistoriaDostepnosc));
                    }
                    else
                    {
                        // Takes _historia, filters, dialog services, notifications and
                        // _historiaCore.
                        ListyHistoryczneView historiaListView = new ListyHistoryczneView(new ListyHistoryczneViewModel(_historia, this._filtry, this._messageService, this._windowService,
                            this._powiadomienia, _historiaCore));
                        this.stcHistoria.Children.Add(historiaListView);
                    }
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec Historia");
                }
            }

            if (Equals(item, this.tiOpakowania))
            {
                if (this.stcOpakowania.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie opakowań");
                    // Only the WlaczoneOpakowania switch gates this tab; no permission check runs,
                    // so any user sees the packaging view once the module is on.
                    if (AdminPrefs.Instance.WlaczoneOpakowania == false)
                    {
                        this.stcOpakowania.Children.Add(this.GetAltKomunikat());
                    }
                    else
                    {
                        // The packaging view model takes _historiaCore in two parameters, after
                        // both dialog services.
                        var opkaowania = new OpakowaniaView(new OpakowaniaViewModel(this._windowService, this._messageService, this._historiaCore, _historiaCore));
                        this.stcOpakowania.Children.Add(opkaowania);
                    }
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec Ładowanie asortymentu");
                }
            }

            if (Equals(item, this.tiDostawy))
            {
                if (this.stcDostawy.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie dostaw");
                    if (AdminPrefs.Instance.WlaczoneDostawy == false)
                    {
                        this.stcDostawy.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.DostawyDostepnosc) == false)
                    {
                        this.stcDostawy.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.DostawyDostepnosc));
                    }
                    else
                    {
                        // Built from _historia and the shared filters only.
                        DostawyViewModel vm = new DostawyViewModel(this._historia, this._filtry);
                        var dostawy = new DostawyView(vm);

                        this.stcDostawy.Children.Add(dostawy);
                    }
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec Ładowanie dostaw");
                }
            }

            if (Equals(item, this.tiBiblioteka))
            {
                if (this.stcBiblioteka.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie biblioteki");
                    if (AdminPrefs.Instance.WlaczonaBiblioteka == false)
                    {
                        this.stcBiblioteka.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.BibliotekaDostepnosc) == false)
                    {
                        this.stcBiblioteka.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.BibliotekaDostepnosc));
                    }
                    else
                    {
                        // Built from _historia, the filters and _bazaUstawien, which is the same
                        // object as _historia. The _biblioteka field built at start is not passed
                        // here.
                        BibliotekaViewModel biblioteka = new BibliotekaViewModel(this._historia, this._filtry, this._bazaUstawien);
                        var biblView = new BibliotekaView(biblioteka);

                        this.stcBiblioteka.Children.Add(biblView);
                    }
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec Ładowanie biblioteki");
                }
            }

            if (Equals(item, this.tiRaporty))
            {
                if (this.stcRaporty.Children.Count > 0)
                {

                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Ładowanie raportów");
                    if (AdminPrefs.Instance.WlaczoneRaporty == false)
                    {
                        this.stcRaporty.Children.Add(this.GetAltKomunikat());
                    }
                    else if (Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Sprawdz(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.RaportyDostep) == false)
                    {
                        this.stcRaporty.Children.Add(this.GetKomunikatBrakuUprawnien(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.RaportyDostep));
                    }
                    else
                    {
                        // _historia fills both view model parameters.
                        RaportyViewModel vm = new RaportyViewModel(this._historia, this._historia);
                        var raporty = new RaportyView(vm);

                        this.stcRaporty.Children.Add(raporty);
                    }
                    ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Koniec Ładowanie biblioteki");
                }
            }
        }

        /// <summary>
        /// Opens a hyperlink's target outside the window. The absolute URI goes to Process.Start,
        /// and Handled marks the navigation event as dealt with so it goes no further.
        /// </summary>
        private void LinkZamowienia_OnRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }
    }
}
