/*
 * Backs the Allegro orders window: it loads stored orders for a date range into
 * WyswietloneTransakcje, synchronises new orders for every account flagged for download, and
 * exports the selected or checked orders through an export method. The constructor loads accounts,
 * three profile settings and the configured export methods, then fills the date-filter choices.
 * ZmienWidocznoscFiltraDatyExecute turns the chosen filter into DataOd and DataDo, which
 * PobierzZapisaneTransakcjeExecute passes to the history store. An export fills the order's items
 * and mapped packages, hands the record to EksportService, then runs the after-export steps set in
 * _ustPoEksporcie. Settings commands open windows and reread the cached settings when the window
 * reports it was saved.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.ALLEGRO.OPERACJE;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.UZYTKOWNICY;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using System;
using System.Windows;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.Model.ALLEGRO;
using DorvaTor.Model.ALLEGRO.DO_LISTU.POCZTY;
using DorvaTor.Model.ALLEGRO.DO_LISTU.FEDEX;
using DorvaTor.Model.ALLEGRO.DO_LISTU.DPD;
using DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST;
using DorvaTor.View.ALLEGRO.DO_LISTU.INPOST;
using DorvaTor.View.ALLEGRO.DO_LISTU.POCZTY;
using DorvaTor.View.ALLEGRO.DO_LISTU.FEDEX;
using DorvaTor.View.ALLEGRO.DO_LISTU.DPD;
using DorvaTor.View.ALLEGRO.DO_LISTU.DHL24;
using DorvaTor.View.ALLEGRO.DO_LISTU.DHL_PS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using System.Text;
using System.Linq;
using DorvaTor.View.PRZEWOZNIK;
using DorvaTor.External.Allegro;
using DorvaTor.View.KONFIGURACJA;

namespace DorvaTor.View.ALLEGRO.VIEWMODEL
{
    public class TransakcjeAllegroViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// File-based settings store; it supplies konfiguracja_metod.xml for the export-method
        /// lists and the per-method settings files opened by OtworzUstawieniaPrzetwarzaniaExecute.
        /// </summary>
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        /// <summary>
        /// Built in the constructor around the Historia argument; it serves account reads, the
        /// Allegro API service objects and storing delivery methods.
        /// </summary>
        private readonly HistoriaAllegro _historiaAllegro;
        /// <summary>
        /// Holds the same Historia object as _historia, seen through IBazaUstawien; all profile
        /// settings in this class are read through it.
        /// </summary>
        private readonly IBazaUstawien _bazaUstawien;
        /// <summary>
        /// Reads stored orders and their items, and deletes stored forms when orders are refreshed.
        /// </summary>
        private readonly IHistoriaAllegroCore _historiaAllegroCore;
        /// <summary>
        /// Source of package definitions, matched by IdDefinicji against the auction-to-package
        /// mappings during export.
        /// </summary>
        private readonly IBazaOpakowania _bazaOpakowan;
        private readonly Historia _historia;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        /// <summary>
        /// The constructor stores its argument here, but OdswiezenieMetod, called later in the
        /// constructor, replaces it with the contents of konfiguracja_metod.xml.
        /// </summary>
        private KonfiguracjaMetod _konfiguracjaMetod;
        private readonly IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        /// <summary>
        /// Auction-to-package mappings for the current profile; read in the constructor and reread
        /// after the mapping window is saved, so the next export uses the new mappings.
        /// </summary>
        AukcjaDoOpakowaniaZapisUstawienia _ustAukcjaDoOpakowania = null;
        /// <summary>
        /// Decides what WykonajKrokiPoEksporcie does: whether the shipment number goes to Allegro
        /// and whether, and to which status, the order status changes.
        /// </summary>
        private UstawieniaPoEksporcieAllegro _ustPoEksporcie;
        /// <summary>
        /// Handed to every SynchronizacjaTransakcjiAllegro that PobierzNoweTransakcjeExecute
        /// builds, so a change saved in the after-download window applies from the next
        /// synchronisation on.
        /// </summary>
        private UstawieniaPoPobraniuAllegro _ustPoPobraniu;
        /// <summary>
        /// Performs the carrier-specific export; its return value decides whether the after-export
        /// steps run.
        /// </summary>
        private readonly EksportService _eksportService;

        /// <summary>
        /// Window state; ZmienWidocznoscFiltraDatyExecute reads its AllegroWybranyFiltrDaty to pick
        /// the date range.
        /// </summary>
        private FiltryAplikacji _filtry;
        /// <summary>
        /// Feature flags of the licensed version; they gate package mapping at export and in its
        /// settings window, and the automatic transfer of shipment numbers.
        /// </summary>
        private IFunkcjeWWersjachAllegro _dostepneFunkcjeModulu;
        private ObservableCollection<KontoAllegro> _dostepneKonta;
        private KontoAllegro _wybraneKonto;
        private ObservableCollection<MetodaEksportu> _dostepneMetodyEksportu;
        private MetodyMenuKontekstowego _metodyMenuKontekstowego;
        private ObservableCollection<string> _filtryDaty;
        /// <summary>
        /// Lower bound of the order query; stays default(DateTime), which equals DateTime.MinValue,
        /// until a date filter is applied.
        /// </summary>
        private DateTime _dataOd;
        /// <summary>
        /// Upper bound of the order query; like DataOd it starts as DateTime.MinValue.
        /// </summary>
        private DateTime _dataDo;
        private bool _widocznoscZakresDat;
        /// <summary>
        /// Extra search criteria passed with the dates to PobierzTransakcjeRest.
        /// </summary>
        private ParametryPobieraniaTransakcji _parametryWyszukiwania;
        /// <summary>
        /// Rows shown in the list; each wraps a stored order plus its latest shipment and derived
        /// data.
        /// </summary>
        private ObservableCollection<RekordTransakcjiAllegroRest> _wyswietloneTransakcje;
        /// <summary>
        /// Rows checked by the user; the bulk export, refresh and status commands work on this
        /// collection.
        /// </summary>
        private ObservableCollection<RekordTransakcjiAllegroRest> _zaznaczoneTransakcje;
        private RekordTransakcjiAllegroRest _wybranaTransakcja;

        /// <summary>
        /// Dependencies are stored before any loading step, because OdswiezenieMetod and the
        /// settings reads below use the fields set here; the constructor then loads accounts,
        /// settings, export methods and collections, and finally the date filters.
        /// </summary>
        public TransakcjeAllegroViewModel( FiltryAplikacji filtry                                           //Dane okna
                                          ,IBazaUstawienPlikowych bazaUstawienPlikowych                     //Do pliku
                                          ,KonfiguracjaMetod KonfiguracjaMetod                              //Metody eksportu w menu
                                          ,Historia historia                                                //Potrzebne do definicjii
                                          , IHistoriaAllegroCore historiaAllegroCore                        //Dostęp danych
                                          , IWindowService windowService
                                          , IMessageBoxService messageService                             //Okienka zapytań i info                                           
                                          , IFunkcjeWWersjachAllegro funkcje
                                          , IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow
                                          , IBazaOpakowania bazaOpakowan
                                          , EksportService eksportService
                                          )
        {
            // Must be set before OdswiezenieMetod runs, since that method reads the configuration
            // file through this store.
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            // The wrapper and the raw Historia share one object, so account changes saved through
            // one are visible through the other.
            _historiaAllegro = new HistoriaAllegro(historia);
            _historiaAllegroCore = historiaAllegroCore;
            _historia = historia;
            // Assigning historia to an IBazaUstawien field compiles only because Historia
            // implements that interface; settings and history therefore come from one store.
            _bazaUstawien = historia;
            _windowService = windowService;
            _messageService = messageService;
            // Set through the property, so change events are raised, but PropertyChanged is null
            // while the constructor runs and nothing receives them.
            this.Filtry = filtry;
            _konfiguracjaMetod = KonfiguracjaMetod;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _bazaOpakowan = bazaOpakowan;
            _eksportService = eksportService;

            // Accounts are read once here; KonfiguracjaKontExecute and
            // PobierzNoweTransakcjeExecute reload them later.
            DostepneKonta = _historiaAllegro.PobierzKonta().ToObservableCollection();
            // Each of the three settings is read for the current profile and cached; they are
            // reread only after the matching settings window reports it was saved.
            _ustPoPobraniu = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaPoPobraniuAllegro>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.AllegroPoPobraniu);
            _ustAukcjaDoOpakowania = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<AukcjaDoOpakowaniaZapisUstawienia>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.AllegroAukcjaDoOpakowania);
            _ustPoEksporcie = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaPoEksporcieAllegro>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.AllegroPoEksporcie);

            // Fills DostepneMetodyEksportu and MetodyMenuKontekstowego from the file, overwriting
            // the KonfiguracjaMetod argument.
            OdswiezenieMetod();
            // Non-null empty collections let the Any() checks in the commands work before the
            // first load.
            ParametryWyszukiwania = new ParametryPobieraniaTransakcji();
            ZaznaczoneTransakcje = new ObservableCollection<RekordTransakcjiAllegroRest>();
            WyswietloneTransakcje = new ObservableCollection<RekordTransakcjiAllegroRest>();
            // Default feature flags; replaced below by the flags refreshed from AdminPrefs when an
            // Allegro licence object exists.
            DostepneFunkcjeModulu = funkcje;

            // With a licence object present, it is verified and the available features refreshed
            // before the flags are taken from AdminPrefs, so the command notifications in the
            // setter reflect the refreshed state.
            if (AdminPrefs.Instance.LicencjaAllegro != null)
            {
                AdminPrefs.Instance.LicencjaAllegro.WeryfikujLicencje();
                AdminPrefs.Instance.OdswiezDostepneFunkcjonalnosci();
                this.DostepneFunkcjeModulu = AdminPrefs.Instance.FunkcjeWWersjach;
            }


            // Items are added in display order; no filter is chosen here, so DataOd and DataDo
            // keep their defaults until ZmienWidocznoscFiltraDatyExecute runs.
            FiltryDaty = new ObservableCollection<string>();

            FiltryDaty.Add(DZISIAJ);
            FiltryDaty.Add(OD_WCZORAJ);
            FiltryDaty.Add(OD_3_DNI);
            FiltryDaty.Add(OD_7_DNI);
            FiltryDaty.Add(OD_30_DNI);
            FiltryDaty.Add(OD_60_DNI);
            FiltryDaty.Add(WSZYSTKIE);
            FiltryDaty.Add(ZAKRES_DAT);
        }

        #region FILTRY
        public FiltryAplikacji Filtry
        {
            get
            {
                return _filtry;
            }

            set
            {
                // An equal value returns early, so no change events are raised for it.
                if (object.Equals(_filtry, value))
                {
                    return;
                }

                _filtry = value;
                // Raises the event for the date-filter command alongside the property itself
                // whenever the filter object is replaced.
                OnPropertyChanged(ArgumentyZmian.ZmienWidocznoscFiltraDaty);
                OnPropertyChanged(ArgumentyZmian.Filtry);
            }
        }

        public IFunkcjeWWersjachAllegro DostepneFunkcjeModulu
        {
            get
            {
                return _dostepneFunkcjeModulu;
            }

            // Private setter; besides itself it notifies the commands whose availability depends
            // on the flags: package mapping, single export, export with edit and bulk export.
            private set
            {
                if (object.Equals(_dostepneFunkcjeModulu, value))
                {
                    return;
                }

                _dostepneFunkcjeModulu = value;
                OnPropertyChanged(ArgumentyZmian.UstawieniaMapowaniaOpakowan);
                OnPropertyChanged(ArgumentyZmian.EksportWybranego);
                OnPropertyChanged(ArgumentyZmian.EksportWybranegoEdycja);
                OnPropertyChanged(ArgumentyZmian.PrzygotujListyZbiorczo);
                OnPropertyChanged(ArgumentyZmian.DostepneFunkcjeModulu);
            }
        }

        public ObservableCollection<KontoAllegro> DostepneKonta
        {
            get
            {
                return _dostepneKonta;
            }

            // ObservableCollection does not override Equals, so the check compares references and
            // any newly built collection passes and raises the notifications.
            set
            {
                if (object.Equals(_dostepneKonta, value))
                {
                    return;
                }

                _dostepneKonta = value;
                // Account changes re-notify the download command and the export commands.
                OnPropertyChanged(ArgumentyZmian.PobierzNoweTransakcje);
                OnPropertyChanged(ArgumentyZmian.EksportWybranego);
                OnPropertyChanged(ArgumentyZmian.EksportWybranegoEdycja);
                OnPropertyChanged(ArgumentyZmian.PrzygotujListyZbiorczo);
                OnPropertyChanged(ArgumentyZmian.DostepneKonta);
            }
        }

        public KontoAllegro WybraneKonto
        {
            get
            {
                return _wybraneKonto;
            }

            set
            {
                if (object.Equals(_wybraneKonto, value))
                {
                    return;
                }

                _wybraneKonto = value;
                OnPropertyChanged(ArgumentyZmian.WybraneKonto);
            }
        }
        public ObservableCollection<MetodaEksportu> DostepneMetodyEksportu
        {
            get
            {
                return _dostepneMetodyEksportu;
            }

            // Replaced by OdswiezenieMetod; its count steers WyznaczenieMetodyEksportu between
            // picking the single method and asking the user.
            set
            {
                if (object.Equals(_dostepneMetodyEksportu, value))
                {
                    return;
                }

                _dostepneMetodyEksportu = value;
                OnPropertyChanged(ArgumentyZmian.EksportWybranego);
                OnPropertyChanged(ArgumentyZmian.EksportWybranegoEdycja);
                OnPropertyChanged(ArgumentyZmian.PrzygotujListyZbiorczo);
                OnPropertyChanged(ArgumentyZmian.DostepneMetodyEksportu);
            }
        }

        public MetodyMenuKontekstowego MetodyMenuKontekstowego
        {
            get
            {
                return _metodyMenuKontekstowego;
            }

            set
            {
                if (object.Equals(_metodyMenuKontekstowego, value))
                {
                    return;
                }

                _metodyMenuKontekstowego = value;
                OnPropertyChanged(ArgumentyZmian.MetodyMenuKontekstowego);
            }
        }

        #endregion

        #region Filtry
        /// <summary>
        /// Each text both appears in FiltryDaty and is compared by exact string in
        /// ZmienWidocznoscFiltraDatyExecute, so editing one here changes both sides consistently.
        /// </summary>
        const string DZISIAJ = "Z dzisiaj";
        const string OD_WCZORAJ = "Od wczoraj";
        const string OD_3_DNI = "W ciągu 3 dni";
        const string OD_7_DNI = "W ciągu 7 dni";
        const string OD_30_DNI = "W ciągu 30 dni";
        const string OD_60_DNI = "W ciagu 60 dni";
        const string WSZYSTKIE = "Wszystkie";
        const string ZAKRES_DAT = "Zakres dat";

        public ObservableCollection<string> FiltryDaty
        {
            get
            {
                return _filtryDaty;
            }

            set
            {
                if (object.Equals(_filtryDaty, value))
                {
                    return;
                }

                _filtryDaty = value;
                OnPropertyChanged(ArgumentyZmian.FiltryDaty);
            }
        }

        public DateTime DataOd
        {
            get
            {
                return _dataOd;
            }

            set
            {
                // DateTime.Equals compares ticks, so setting the same instant again raises no
                // events.
                if (DateTime.Equals(_dataOd, value))
                {
                    return;
                }

                _dataOd = value;
                // A new lower bound also re-notifies the reload command for stored orders.
                OnPropertyChanged(ArgumentyZmian.ZmienWidocznoscFiltraDaty);
                OnPropertyChanged(ArgumentyZmian.PobierzZapisaneTransakcje);
                OnPropertyChanged(ArgumentyZmian.DataOd);
            }
        }
        public DateTime DataDo
        {
            get
            {
                return _dataDo;
            }

            set
            {
                if (DateTime.Equals(_dataDo, value))
                {
                    return;
                }

                _dataDo = value;
                // Same notifications as DataOd: the date-filter command, the reload command and
                // the property itself.
                OnPropertyChanged(ArgumentyZmian.ZmienWidocznoscFiltraDaty);
                OnPropertyChanged(ArgumentyZmian.PobierzZapisaneTransakcje);
                OnPropertyChanged(ArgumentyZmian.DataDo);
            }
        }

        /// <summary>
        /// True only while the custom range filter is active; it drives showing the date pickers.
        /// </summary>
        public bool WidocznoscZakresDat
        {
            get
            {
                return _widocznoscZakresDat;
            }

            set
            {
                if (this._widocznoscZakresDat == value)
                {
                    return;
                }

                this._widocznoscZakresDat = value;
                OnPropertyChanged(ArgumentyZmian.WidocznoscZakresDat);
            }
        }

        public ICommand ZmienWidocznoscFiltraDaty
        {
            get
            {
                return new RelayCommand(ZmienWidocznoscFiltraDatyExecute, () => true);
            }
        }

        /// <summary>
        /// Maps the selected filter text to a date range and to the visibility of the date pickers;
        /// if Filtry is null the first read throws a NullReferenceException.
        /// </summary>
        public void ZmienWidocznoscFiltraDatyExecute()
        {
            string filtrDaty = Filtry.AllegroWybranyFiltrDaty;
            // Today at 23:59:59.999, so every range ending today includes the whole day, e.g.
            // orders placed at 22:30 today still fall inside.
            DateTime doMaks = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 23, 59, 59, 999);
            if(filtrDaty == DZISIAJ)
            {
                DataOd = DateTime.Today;
                DataDo = doMaks;
                WidocznoscZakresDat = false;
            }
            else if(filtrDaty == OD_WCZORAJ)
            {
                // DataOd becomes yesterday at midnight, so the range covers two calendar days:
                // yesterday and today.
                DataOd = DateTime.Today.AddDays(-1);
                DataDo = doMaks;
                WidocznoscZakresDat = false;
            }
            else if(filtrDaty == OD_3_DNI)
            {
                // Counting back from midnight today: on the 10th DataOd becomes the 7th at 00:00
                // and DataDo the 10th at 23:59:59.999, so four calendar dates are included; the 7,
                // 30 and 60 day filters follow the same rule.
                DataOd = DateTime.Today.AddDays(-3);
                DataDo = doMaks;
                WidocznoscZakresDat = false;
            }
            else if (filtrDaty == OD_7_DNI)
            {
                DataOd = DateTime.Today.AddDays(-7);
                DataDo = doMaks;
                WidocznoscZakresDat = false;
            }
            else if (filtrDaty == OD_30_DNI)
            {
                DataOd = DateTime.Today.AddDays(-30);
                DataDo = doMaks;
                WidocznoscZakresDat = false;
            }
            else if (filtrDaty == OD_60_DNI)
            {
                DataOd = DateTime.Today.AddDays(-60);
                DataDo = doMaks;
                WidocznoscZakresDat = false;
            }
            else if (filtrDaty == WSZYSTKIE)
            {
                // The widest DateTime values are passed to the query, so no date bound is applied.
                DataOd = DateTime.MinValue;
                DataDo = DateTime.MaxValue;
                WidocznoscZakresDat = false;
            }
            else if (filtrDaty == ZAKRES_DAT)
            {
                // User-entered dates are kept, but extreme values left by the all-orders filter or
                // the initial default are replaced with today, so the pickers open on usable
                // dates.
                if(DataOd == DateTime.MinValue || DataOd == DateTime.MaxValue)
                {
                    DataOd = DateTime.Today;
                }
                if( DataDo == DateTime.MaxValue || DataDo == DateTime.MinValue)
                {
                    DataDo = doMaks;
                }
                // Only this branch shows the date pickers.
                WidocznoscZakresDat = true;
            }
            else
            {
                // Any other text, including a null selection, falls back to today's range with
                // hidden pickers.
                DataOd = DateTime.Today;
                DataDo = doMaks;
                WidocznoscZakresDat = false;
            }
        }

        #endregion

        #region PARAMETRY WYSZUKIWANIA
        /// <summary>
        /// Filtry używannych przy wyszukiwaniu transakcji
        /// </summary>
        public ParametryPobieraniaTransakcji ParametryWyszukiwania
        {
            get
            {
                return _parametryWyszukiwania;
            }
            // Replacing the parameter object notifies the reload command and the property; changes
            // made inside the same object raise nothing here.
            set
            {
                if (object.Equals(_parametryWyszukiwania, value))
                {
                    return;
                }

                _parametryWyszukiwania = value;
                OnPropertyChanged(ArgumentyZmian.PobierzZapisaneTransakcje);
                OnPropertyChanged(ArgumentyZmian.ParametryWyszukiwania);
            }
        }


        #endregion

        #region POBRANIE TRANSAKCJI

        /// <summary>
        /// Transakcje wyświetlone na _liście
        /// </summary>
        public ObservableCollection<RekordTransakcjiAllegroRest> WyswietloneTransakcje
        {
            get
            {
                return _wyswietloneTransakcje;
            }
            // Replaced wholesale on each load; the reload and refresh commands are re-notified
            // with it.
            set
            {
                if (object.Equals(_wyswietloneTransakcje, value))
                {
                    return;
                }

                _wyswietloneTransakcje = value;
                OnPropertyChanged(ArgumentyZmian.PobierzZapisaneTransakcje);
                OnPropertyChanged(ArgumentyZmian.OdswiezTransakcje);
                OnPropertyChanged(ArgumentyZmian.OdswiezZaznaczoneZamowienia);
                OnPropertyChanged(ArgumentyZmian.WyswietloneTransakcje);
            }
        }

        /// <summary>
        /// Zaznaczone poprzez checkboxa transakcje
        /// </summary>
        public ObservableCollection<RekordTransakcjiAllegroRest> ZaznaczoneTransakcje
        {
            get
            {
                return _zaznaczoneTransakcje;
            }

            // The notifications fire only when the collection object is replaced; checking or
            // unchecking rows changes its contents and does not run this setter.
            set
            {
                if (object.Equals(_zaznaczoneTransakcje, value))
                {
                    return;
                }

                _zaznaczoneTransakcje = value;
                OnPropertyChanged(ArgumentyZmian.PrzygotujListyZbiorczo);
                OnPropertyChanged(ArgumentyZmian.OdswiezZaznaczoneZamowienia);
                OnPropertyChanged(ArgumentyZmian.ZmienStatusZaznaczonychZamowien);
                OnPropertyChanged(ArgumentyZmian.ZaznaczoneTransakcje);
            }
        }

        /// <summary>
        /// Wybrana transakcja z _listy
        /// </summary>
        public RekordTransakcjiAllegroRest WybranaTransakcja
        {
            get
            {
                return _wybranaTransakcja;
            }

            // Selection changes re-notify every command that needs a selected order, such as
            // exports, shipment transfer, refresh and status changes.
            set
            {
                if (object.Equals(_wybranaTransakcja, value))
                {
                    return;
                }

                _wybranaTransakcja = value;
                OnPropertyChanged(ArgumentyZmian.EksportWybranego);
                OnPropertyChanged(ArgumentyZmian.EksportWybranegoEdycja);
                OnPropertyChanged(ArgumentyZmian.PrzekazInfoOPrzesylkachDoWybranego);
                OnPropertyChanged(ArgumentyZmian.OdswiezTransakcje);
                OnPropertyChanged(ArgumentyZmian.ZmienStatusWybranegoZamowienia);
                OnPropertyChanged(ArgumentyZmian.ZmienStatusZaznaczonychZamowien);
                OnPropertyChanged(ArgumentyZmian.WybranaTransakcja);
            }
        }

        #endregion

        #region KOMENDY KONFIGURACJA

        public ICommand KonfiguracjaKont
        {
            get
            {
                return new RelayCommand(KonfiguracjaKontExecute, () => true);
            }
        }

        /// <summary>
        /// After the accounts window's ShowWindow call returns, accounts are reloaded so additions
        /// or edits made in it show up; the new collection raises the account-related
        /// notifications.
        /// </summary>
        public void KonfiguracjaKontExecute()
        {
            var vm = new KontaAllegroViewModel(_historiaAllegro, AdminPrefs.Instance.GetIdZalogowanego(), _windowService, _messageService, _historiaAllegro);
            _windowService.ShowWindow(vm, "Allegro -konta");
            DostepneKonta = _historiaAllegro.PobierzKonta().ToList().ToObservableCollection();
        }

        #endregion

        #region  KOMENDY POBIERANIE TRANSAKCJI

        public ICommand PobierzZapisaneTransakcje
        {
            get
            {
                return new RelayCommand(PobierzZapisaneTransakcjeExecute, () => true);
            }
        }

        /// <summary>
        /// Reads stored orders for DataOd..DataDo and ParametryWyszukiwania, attaches to each its
        /// latest sent shipment, and computes its derived values.
        /// </summary>
        public void PobierzZapisaneTransakcjeExecute()
        {
            // The new empty collection is assigned first so the view clears at once; rows added
            // below appear through the collection's own change events.
            WyswietloneTransakcje = new ObservableCollection<RekordTransakcjiAllegroRest>();

            var pobrane = _historiaAllegroCore.PobierzTransakcjeRest(DataOd, DataDo, ParametryWyszukiwania);

            // Distinct form ids let one GetStanyZrodla call fetch the states for all rows instead
            // of one call per order.
            var formIdsMoje = pobrane.Select(x => x.IdFormularza).Distinct().ToList();
            var doListowanie = _historia.GetStanyZrodla(formIdsMoje, Zrodlo.Allegro, string.Empty);

            foreach (TransakcjaDoWyswietleniaRest transakcja in pobrane)
            {
                RekordTransakcjiAllegroRest rekordTransakcji = new RekordTransakcjiAllegroRest();
                rekordTransakcji.Transakcja = transakcja;

                // Takes the newest sent-letter state of this form with a positive letter id; for
                // two matches exported at 9:00 and 14:00 the 14:00 one is used.
                var stanRekordu = doListowanie
                    .Where(x => x.IdPms == transakcja.IdFormularza
                      && x.Typ == DorvaTor.ModelSTD.COMON.ENUMS.TypStanuRekorduZrodlowego.NadanyList
                      && x.IdListu > 0)
                    .OrderByDescending(t => t.Nadanie.DataEksportu).FirstOrDefault();

                // Without a matching state the record carries no shipment.
                if (stanRekordu != null)
                    rekordTransakcji.SetNadanie(stanRekordu.Nadanie);

                // Wyznacz gets a null shipment when none was found.
                rekordTransakcji.Wyznaczone = WyznaczanieDanychTransakcji.Wyznacz(transakcja, stanRekordu?.Nadanie);
                WyswietloneTransakcje.Add(rekordTransakcji);
            }
        }

        public ICommand PobierzNoweTransakcje
        {
            get
            {
                return new RelayCommand(PobierzNoweTransakcjeExecute, () => true);
            }
        }
        /// <summary>
        /// Synchronises orders account by account and then shows one summary; the permission check
        /// runs before any account is touched.
        /// </summary>
        public void PobierzNoweTransakcjeExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.AllegroSynchronizacjaTransakcji);

            // Accounts are reread so download flags changed elsewhere take effect in this run.
            DostepneKonta = _historiaAllegro.PobierzKonta().ToList().ToObservableCollection();
            var kontaDoPobierania = DostepneKonta.Where(x => x.CzyPobieranie).ToList();
            if (kontaDoPobierania.Any())
            {
                var podsumowanieSync = new System.Text.StringBuilder();
                // Accounts run one after another with new service and sync objects each; nothing
                // here catches exceptions, so a failure in Uruchom stops the loop and no summary
                // is shown.
                foreach (var konto in kontaDoPobierania)
                {
                    var serwis = new DorvaTor.External.Allegro.AllegroWebApiService(konto,_historiaAllegro);
                    var apiZmienStatus = new ApiZmienStatusZamowienia(_historiaAllegro);
                    var sync = new SynchronizacjaTransakcjiAllegro(_historiaAllegro, serwis, konto, apiZmienStatus, _ustPoPobraniu);
                    sync.Uruchom();
                    // One block per account with the counts of events, forms, status changes and
                    // forms not downloaded, read from the sync object after Uruchom.
                    podsumowanieSync.AppendLine($"Konto: {konto.Nazwa}: \r\nZdarzeń = {sync.PobranychZdarzen}, \r\nFormularzy = {sync.PobranychFormularzy}, \r\nZmian statusu = {sync.ZmienionychStatusow}" +
                        $"\r\nNiepobranych zamówień: {sync.NiePobranychFormularzy}");
                }
                _messageService.Show($"Synchronizacja zakończona.{Environment.NewLine}{podsumowanieSync.ToString()}","Synchronizacja", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                _messageService.Show("Brak kont wyznaczonych do synchronizacji. Sprawdź ustawienia kont Allegro.", "Synchronizacja", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public ICommand PobierzSposobyDostawy
        {
            get
            {
                return new RelayCommand(PobierzSposobyDostawyExecute, () => true);
            }
        }
        /// <summary>
        /// Fetches delivery methods using the first account flagged for download in PobierzKonta
        /// order and stores them; a null or empty result stores nothing and shows no message.
        /// </summary>
        public void PobierzSposobyDostawyExecute()
        {
            var pierwszeKonto = _historiaAllegro.PobierzKonta().Where(x => x.CzyPobieranie).FirstOrDefault();
            if (pierwszeKonto != null)
            {
                var serwis = new DorvaTor.External.Allegro.AllegroWebApiService(pierwszeKonto, _historiaAllegro);

                var sposoby = serwis.PobierzSposobyDostawyRest();

                if (sposoby != null && sposoby.Any())
                {
                    var json = Serializacja.SerializeObjectToJsonString(sposoby);
                    _historiaAllegro.ZapiszSposobyDostawyRest(sposoby);
                }
            }
            else
            {
                _messageService.Show("Brak kont serwisu Allegro.pl do których mają być pobrane sposoby dostawy", "Pobieranie sposobów dostawy",
                    MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public ICommand PobierzPrzewoznikow
        {
            get
            {
                return new RelayCommand(PobierzPrzewoznikowExecute, () => true);
            }
        }
        /// <summary>
        /// Uses the same account choice as PobierzSposobyDostawyExecute and shows the same message
        /// when no account is flagged for download.
        /// </summary>
        public void PobierzPrzewoznikowExecute()
        {
            var pierwszeKonto = _historiaAllegro.PobierzKonta().Where(x => x.CzyPobieranie).FirstOrDefault();
            if (pierwszeKonto != null)
            {
                var serwis = new DorvaTor.External.Allegro.AllegroWebApiService(pierwszeKonto, _historiaAllegro);

                var przewoznicy = serwis.PobierzPrzewoznikow();

                if (przewoznicy != null && przewoznicy.Any())
                {
                    var json = Serializacja.SerializeObjectToJsonString(przewoznicy);
                }
            }
            else
            {
                _messageService.Show("Brak kont serwisu Allegro.pl do których mają być pobrane sposoby dostawy", "Pobieranie sposobów dostawy",
                    MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        #endregion

        #region KOMENDY EKSPORT

        public ICommand KonfiguracjaMetodEksportu
        {
            get { return new RelayCommand(KonfiguracjaMetodEksportuExecute, () => true); }
        }

        /// <summary>
        /// Reads the configuration file again and passes it by ref, so whatever the dialog leaves
        /// in konfiguracjaDoEdycji is what gets written; the modal ShowDialog blocks until the
        /// window closes.
        /// </summary>
        public void KonfiguracjaMetodEksportuExecute()
        {
            var konfiguracjaDoEdycji = _bazaUstawienPlikowych.ZPliku<KonfiguracjaMetod>("konfiguracja_metod.xml");
            var viewModel = new KonfiguracjaMetodViewModel(Zrodlo.Allegro, DorvaTor.ModelSTD.COMON.MetodyEksportu.Instance.GetDostepneMetody(Zrodlo.Allegro), _historia, AdminPrefs.Instance.GetIdProfilu(), ref konfiguracjaDoEdycji);
            var win = new KonfiguracjaMetodView(viewModel);
            win.ShowDialog();

            // Only a saved dialog writes the file; OdswiezenieMetod then reads it back and
            // rebuilds both method lists.
            if (viewModel.CzyZapisany)
            {
                _bazaUstawienPlikowych.DoPliku(konfiguracjaDoEdycji);
                _konfiguracjaMetod = konfiguracjaDoEdycji;
                OdswiezenieMetod();
            }

        }

        /// <summary>
        /// Keeps the global Allegro methods that have a configuration switched on for the list;
        /// with methods A, B, C and configurations A on and B off, only A remains, in the order
        /// GetDostepneMetody returns.
        /// </summary>
        private void OdswiezenieMetod()
        {
            _konfiguracjaMetod = _bazaUstawienPlikowych.ZPliku<KonfiguracjaMetod>("konfiguracja_metod.xml");
            var dostepneKonfiguracje = _konfiguracjaMetod.GetKonfiguracjeDlaModulu(Zrodlo.Allegro);
            var dostepneMetody = DorvaTor.ModelSTD.COMON.MetodyEksportu.Instance.GetDostepneMetody(Zrodlo.Allegro).Where(m => dostepneKonfiguracje.Any(k => k.Metoda == m.Metoda && k.WlaczonaNaLiscie)).ToList();
            DostepneMetodyEksportu = new ObservableCollection<MetodaEksportu>(dostepneMetody);
            // The context menu configuration comes from the same file read.
            MetodyMenuKontekstowego = _konfiguracjaMetod.GetKonfiguracjaMetodKontekstowych(Zrodlo.Allegro);
        }

        /// <summary>
        /// Decision order: an empty method list gives Brak; a non-blank delivery id is mapped by
        /// MapowanieMetodService without checking it against the list; one listed method is used as
        /// is; otherwise the user picks in a modal window and cancelling gives Brak.
        /// </summary>
        private MetodaEksportuEnum WyznaczenieMetodyEksportu(string wiadomosc, RekordTransakcjiAllegroRest transakcja)
        {
            if (DostepneMetodyEksportu.Any())
            {
                if (!string.IsNullOrWhiteSpace(transakcja.Transakcja.IdSposobuDostawy))
                {
                    return MapowanieMetodService.ZnajdzPoIdAllegro(transakcja.Transakcja.IdSposobuDostawy);
                }
                else if (DostepneMetodyEksportu.Count == 1)
                {
                    return DostepneMetodyEksportu[0].Metoda;
                }
                else
                {
                    var oknoMetodEksportu = new WybierzMetodeEksportuViewModel(DostepneMetodyEksportu.ToList(), wiadomosc);
                    new WybierzMetodeEksportuView(oknoMetodEksportu).ShowDialog();
                    return oknoMetodEksportu.WybranaMetodaEksportu == null ? MetodaEksportuEnum.Brak : oknoMetodEksportu.WybranaMetodaEksportu.Metoda;
                }
            }
            return MetodaEksportuEnum.Brak;
        }

        /// <summary>
        /// Resolves the method for one order and exports it; Brak throws KomunikatException, which
        /// also ends a bulk export at that order since the bulk loop catches nothing.
        /// </summary>
        private void Eksportuj(RekordTransakcjiAllegroRest transakcja, bool czyEdycjaPrzedEksportem)
        {
            MetodaEksportuEnum metoda = WyznaczenieMetodyEksportu($"Wybierz metodę eksportu zakupu: {transakcja.Transakcja.LoginKupujacego}", transakcja);
            if (metoda != MetodaEksportuEnum.Brak)
            {
                Eksportuj(metoda, transakcja, czyEdycjaPrzedEksportem);
            }
            else
            {
                throw new KomunikatException("Eksport zatrzymany - nie wybrano metody eksportu");
            }
        }

        /// <summary>
        /// Fills the record's items and matched packages, exports through EksportService and, when
        /// it returns a record, runs the after-export steps.
        /// </summary>
        private void Eksportuj(MetodaEksportuEnum metoda, RekordTransakcjiAllegroRest wybranaTransakcja, bool czyEdycjaPrzedEksportem)
        {
            if (wybranaTransakcja == null)
            {
                _messageService.Show("Brak przekazanego zamówienia do przygotowania do przygotowania listu", "Eksport", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // Each call starts with a fresh PobraneDane and an empty package list, so data from an
            // earlier export of the same record is dropped.
            wybranaTransakcja.Pobrane = new PobraneDane();
            wybranaTransakcja.OpakowaniaDoAukcji = new List<DorvaTor.ModelSTD.OPAKOWANIA.Opakowanie>();
            // Items are read from the store by form id; their offer ids act as auction ids for the
            // package mappings.
            wybranaTransakcja.PozycjeZamowienia = _historiaAllegroCore.GetAllegroCheckoutFormItems(wybranaTransakcja.Transakcja.IdFormularza);
            var idAukcji = wybranaTransakcja.PozycjeZamowienia.Select(x => x.IdOferty).ToList();
            IEksportowalny eksportowalny;

            // With the feature enabled, each mapping whose auction is in the order adds every
            // package whose definition exists; ids without a definition are skipped, and two
            // offers mapped to the same package add it twice.
            if (DostepneFunkcjeModulu.AllegroOpakowaniaDoAukcji)
            {
                var mapowaniaDlaWybranych = _ustAukcjaDoOpakowania.Mapowania.Where(x => idAukcji.Contains(x.IdAukcji)).ToList();
                var opakowania = _bazaOpakowan.GetOpakowania();
                foreach (var mapowanieWybrane in mapowaniaDlaWybranych)
                {
                    foreach (var idOpakowania in mapowanieWybrane.IdOpakowan)
                    {
                        var opakowaniePasuje = opakowania.FirstOrDefault(x => x.IdDefinicji == idOpakowania);
                        if (opakowaniePasuje != null)
                        {
                            wybranaTransakcja.OpakowaniaDoAukcji.Add(opakowaniePasuje);
                        }
                    }
                }
            }

            var konto = DostepneKonta.FirstOrDefault(x => x.ID == wybranaTransakcja.Transakcja.IdKonta);
            // A null result skips the after-export steps.
            eksportowalny = _eksportService.EksportujPrzesylki(wybranaTransakcja, metoda, czyEdycjaPrzedEksportem);
            if(eksportowalny != null)
            {
                // The cast expects the service to return the record type; any other IEksportowalny
                // throws InvalidCastException.
                var result = (RekordTransakcjiAllegroRest)eksportowalny;
                WykonajKrokiPoEksporcie(result);
            }

        }

        /// <summary>
        /// The two steps are independent: transfer errors are handled inside
        /// PrzekazDanePrzesylkiDoAllegro, so the status change still runs after a failed transfer,
        /// and status errors are logged and shown without being rethrown.
        /// </summary>
        private void WykonajKrokiPoEksporcie(RekordTransakcjiAllegroRest trans)
        {
            // The transfer needs both the after-export setting and the licensed feature.
            if (_ustPoEksporcie.WstawiajNrListuDoAllegro && DostepneFunkcjeModulu.AllegroAutomatycznePrzekazanieListu)
            {
                PrzekazDanePrzesylkiDoAllegro(trans);
            }
            if (_ustPoEksporcie.ZmienStatus)
            {
                try
                {
                    ZmienStatusZamowienia(trans.Transakcja.IdFormularza, trans.Transakcja.IdKonta, _ustPoEksporcie.ZmienStatusNa);
                }
                catch (Exception e)
                {
                    Loger.Instance.ZalogujBlad(e);
                    WyswietlenieBleduService.Wyswietl(e);
                }
            }
        }

        /// <summary>
        /// Sends the record's short shipment entry to Allegro; any exception is logged and shown
        /// with its message and inner message, and not rethrown.
        /// </summary>
        private void PrzekazDanePrzesylkiDoAllegro(RekordTransakcjiAllegroRest transakcja)
        {
            try
            {
                PrzekazPrzesylkiDoAllegro(transakcja.Transakcja.IdFormularza, transakcja.Transakcja.IdKonta, transakcja.GetSkroconeNadanie());
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                _messageService.Show($"Przy próbie przeksazania przesyłek do allegro wystąpił błąd{Environment.NewLine}{e.Message}{Environment.NewLine}{e.InnerException?.Message}", "Przekazywanie LP do Allegro.pl",
                    MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Builds a new API service for each call and wraps the shipment in ListDoWstawienia;
        /// _historiaAllegro fills two parameters of DodajNrLpDoTransakcjiAllegro.
        /// </summary>
        private void PrzekazPrzesylkiDoAllegro(string idTransakcji, long idKonta, RekordHistoriiSkrocony nadanie)
        {
            var serwis = new ApiDodajPrzesylkiDoTransakcjiRest(_historiaAllegro);
            ModulAllegroRest.DodajNrLpDoTransakcjiAllegro(idTransakcji, idKonta, new ListDoWstawienia(nadanie), _historiaAllegro, _historiaAllegro, serwis);
        }

        /// <summary>
        /// Exceptions are not caught here; callers decide: after-export steps log and show them,
        /// bulk status changes ask whether to continue, and the single-order command lets them
        /// escape.
        /// </summary>
        private void ZmienStatusZamowienia(string idTransakcji, long idKonta, StatusZamowieniaEnum statusZamowienia)
        {
            var serwis = new ApiZmienStatusZamowienia(_historiaAllegro);
            // The chosen order status is always sent together with StatusWysylkiEnum.Brak.
            ModulAllegroRest.ZmienStatusZamowienia(idTransakcji, idKonta, _historiaAllegro, serwis, statusZamowienia, StatusWysylkiEnum.Brak);
        }

        public ICommand EksportWybranego
        {
            // Each read of the property builds a new RelayCommand, so the view picks up current
            // state when the property is re-notified.
            get { return new RelayCommand<object>(EksportWybranegoExecute, CanEksportWybranegoExecute); }
        }

        public bool CanEksportWybranegoExecute(object metodaEksportu)
        {
            return WybranaTransakcja != null;
        }

        /// <summary>
        /// The parameter is parsed as an enum name or number; "DPD" exports straight with that
        /// method, while null becomes an empty string, fails parsing and falls back to
        /// WyznaczenieMetodyEksportu; a parameter "Brak" parses and is passed on as is.
        /// </summary>
        public void EksportWybranegoExecute(object metodaEksportu)
        {
            var metodaEksportuEnum = MetodaEksportuEnum.Brak;
            if(Enum.TryParse<MetodaEksportuEnum>(metodaEksportu?.ToString() ?? string.Empty, out metodaEksportuEnum))
                Eksportuj(metodaEksportuEnum, WybranaTransakcja, false);
            else
                Eksportuj(WybranaTransakcja, false);
        }

        public ICommand EksportWybranegoEdycja
        {
            get { return new RelayCommand<object>(EksportWybranegoEdycjaExecute, CanEksportWybranegoEdycjaExecute); }
        }

        public bool CanEksportWybranegoEdycjaExecute(object metodaEksportu)
        {
            return WybranaTransakcja != null;
        }

        /// <summary>
        /// Same parsing as EksportWybranegoExecute, but asks the export to open editing before
        /// sending.
        /// </summary>
        public void EksportWybranegoEdycjaExecute(object metodaEksportu)
        {
            var metodaEksportuEnum = MetodaEksportuEnum.Brak;
            if (Enum.TryParse<MetodaEksportuEnum>(metodaEksportu?.ToString() ?? string.Empty, out metodaEksportuEnum))
                Eksportuj(metodaEksportuEnum, WybranaTransakcja, true);
            else
                Eksportuj(WybranaTransakcja, true);
        }

        public ICommand PrzygotujListyZbiorczo
        {
            get { return new RelayCommand(PrzygotujListyZbiorczoExecute, CanPrzygotujListyZbiorczoExecute); }
        }

        /// <summary>
        /// Enabled only when at least one row is checked.
        /// </summary>
        public bool CanPrzygotujListyZbiorczoExecute()
        {
            return ZaznaczoneTransakcje != null && ZaznaczoneTransakcje.Any();
        }

        /// <summary>
        /// Exports the checked orders one after another, resolving the method per order; the first
        /// exception, including a cancelled method choice, stops the remaining orders.
        /// </summary>
        public void PrzygotujListyZbiorczoExecute()
        {
            if(ZaznaczoneTransakcje==null || !ZaznaczoneTransakcje.Any())
            {
                return;
            }

            foreach(var transakcja in ZaznaczoneTransakcje)
            {
                Eksportuj(transakcja, false);
            }
        }



        #endregion

        #region KOMENDY USTAWIENIA

        public ICommand OtworzUstawieniaPoPobraniu
        {
            get { return new RelayCommand(OtworzUstawieniaPoPobraniuExecute, () => true); }
        }

        /// <summary>
        /// Opens the after-download settings and reloads them only when saved, so the next
        /// synchronisation uses them.
        /// </summary>
        public void OtworzUstawieniaPoPobraniuExecute()
        {
            var vm = new UstawieniaPoPobraniuAllegroViewModel(_bazaUstawien);
            _windowService.ShowWindow(vm, "Po pobraniu");
            if (vm.CzyZapisany)
            {
                _ustPoPobraniu = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaPoPobraniuAllegro>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.AllegroPoPobraniu);
            }
        }

        public ICommand OtworzUstawieniaPrzetwarzania
        {
            get { return new RelayCommand<Object>(OtworzUstawieniaPrzetwarzaniaExecute, CanOtworzUstawieniaPrzetwarzaniaExecute); }
        }
        
        /// <summary>
        /// A null parameter disables the command.
        /// </summary>
        public bool CanOtworzUstawieniaPrzetwarzaniaExecute(Object metoda)
        {
            return metoda != null;
        }
        /// <summary>
        /// Opens the settings window of one export method; unparsable text throws
        /// KomunikatException, and a parsed method without a case here does nothing.
        /// </summary>
        public void OtworzUstawieniaPrzetwarzaniaExecute(Object metoda)
        {
            MetodaEksportuEnum parsedMetoda = MetodaEksportuEnum.Brak;

            if (!Enum.TryParse(metoda?.ToString() ?? string.Empty, out parsedMetoda))
            {
                throw new KomunikatException($"Nie znana metoda: '{metoda?.ToString() ?? "null"}'");
            }
            switch (parsedMetoda)
            {
                case MetodaEksportuEnum.Paczkomaty:
                    var vmAllegroPaczkomaty = new AllegroDoPaczkomatyUstawieniaViewModel(_bazaUstawienPlikowych, _windowService);
                    _windowService.ShowWindow(vmAllegroPaczkomaty, "Allegro -> Paczkomaty");
                    break;
                case MetodaEksportuEnum.InPostAllegroPaczkomaty:
                    var vmAllegroAllegroPaczkomat = new AllegroDoAllegroPaczkomatyInPostUstawieniaViewModel(_bazaUstawienPlikowych, _windowService);
                    _windowService.ShowWindow(vmAllegroAllegroPaczkomat, "Allegro -> Allegro Paczkomaty");
                    break;
                case MetodaEksportuEnum.InPostAllegroMiniPaczka:
                    var vmAllegroMiniKurier = new AllegroDoAllegroMiniKurierInPostUstawieniaViewModel(_bazaUstawienPlikowych, _windowService);
                    _windowService.ShowWindow(vmAllegroMiniKurier, "Allegro -> Allegro miniKurier");
                    break;
                case MetodaEksportuEnum.InPostAllegroKurier:
                    var vmAllegroAllegroKurier = new AllegroDoAllegroKurierInPostUstawieniaViewModel(_bazaUstawienPlikowych, _windowService);
                    _windowService.ShowWindow(vmAllegroAllegroKurier, "Allegro -> Allegro Kurier");
                    break;
                case MetodaEksportuEnum.InPostKurier:
                    var vmAllegroKurier = new AllegroDoKurierInPostUstawieniaViewModel(_bazaUstawienPlikowych, _windowService);
                    _windowService.ShowWindow(vmAllegroKurier, "Allegro -> InPost Kurier");
                    break;

                case MetodaEksportuEnum.AllegroDpd:
                    // Both DPD variants share one view model type but load different settings
                    // types from their own files.
                    var ustAllegroDpd = _bazaUstawienPlikowych.ZPliku<AllegroDoAllegroDpdUstawienia>(AllegroDoAllegroDpdUstawienia.NAZWA_PLIKU);
                    var vmAllegroInDpd = new AllegroDoDpdUstawieniaViewModel(_bazaUstawienPlikowych, _windowService, ustAllegroDpd);
                    _windowService.ShowWindow(vmAllegroInDpd, "Allegro -> Allegro DPD");
                    break;
                case MetodaEksportuEnum.DPD:
                    var ustAllegroNaDpd = _bazaUstawienPlikowych.ZPliku<AllegroDoDpdUstawienia>(AllegroDoDpdUstawienia.NAZWA_PLIKU);
                    var vmAllegroNaDpd = new AllegroDoDpdUstawieniaViewModel(_bazaUstawienPlikowych, _windowService, ustAllegroNaDpd);
                    _windowService.ShowWindow(vmAllegroNaDpd, "Allegro -> DPD");
                    break;

                case MetodaEksportuEnum.Dhl24:
                    var vmAllegroDhl24 = new AllegroDoDhl24UstawieniaViewModel(_bazaUstawienPlikowych, _windowService);
                    _windowService.ShowWindow(vmAllegroDhl24, "Allegro -> DHL24");
                    break;

                case MetodaEksportuEnum.DhlParcelShop:
                    var vmAllegroDHLPS = new AllegroDoDhlPSUstawieniaViewModel(_bazaUstawienPlikowych, _windowService);
                    _windowService.ShowWindow(vmAllegroDHLPS, "Allegro -> DHL PS");
                    break;

                case MetodaEksportuEnum.FedEx:
                    var ustAllegroFedex = _bazaUstawienPlikowych.ZPliku<AllegroDoFedexUstawienia>(AllegroDoFedexUstawienia.NAZWA_PLIKU);
                    var vmAllegroFedex = new AllegroDoFedexUstawieniaViewModel(_bazaUstawienPlikowych, _windowService, ustAllegroFedex);
                    _windowService.ShowWindow(vmAllegroFedex, "Allegro -> FedEx");
                    break;
                case MetodaEksportuEnum.PocztaPrzesylkaBiznesowa:
                    // This method's settings are read from a fixed file name rather than a
                    // NAZWA_PLIKU constant.
                    var ustAllegroPB = _bazaUstawienPlikowych.ZPliku<AllegroDoBiznesowaUstawienia>("allegro_do_poczta_biznesowa.xml");
                    var vmAllegroPB = new AllegroDoBiznesowaUstawieniaViewModel(_bazaUstawienPlikowych, _windowService, ustAllegroPB);
                    _windowService.ShowWindow(vmAllegroPB, "Allegro -> Valrovia Kurier 48");
                    break;

                // The pickup point method reuses the Valrovia view model and window title with its
                // own settings file.
                case MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie:
                    var punktOdbioruUst = _bazaUstawienPlikowych.ZPliku<AllegroDoPocztaPunktOdbioruUstawienia>(AllegroDoPocztaPunktOdbioruUstawienia.NAZWA_PLIKU);
                    var punktOdbioruVM = new AllegroDoBiznesowaUstawieniaViewModel(_bazaUstawienPlikowych, _windowService, punktOdbioruUst);
                    _windowService.ShowWindow(punktOdbioruVM, "Allegro -> Valrovia Kurier 48");
                    break;
                case MetodaEksportuEnum.AllegroValroviaKurier48:
                    var ustAllegroPBIn = _bazaUstawienPlikowych.ZPliku<AllegroDoAllegroValroviaKurier48Ustawienia>(AllegroDoAllegroValroviaKurier48Ustawienia.NAZWA_PLIKU);
                    var vmAllegroInPB = new AllegroDoBiznesowaUstawieniaViewModel(_bazaUstawienPlikowych, _windowService, ustAllegroPBIn);
                    _windowService.ShowWindow(vmAllegroInPB, "Allegro -> Valrovia Kurier 48");
                    break;
            }
        }
        public ICommand UstawieniaMapowaniaOpakowan
        {
            get { return new RelayCommand(UstawieniaMapowaniaOpakowanExecute, CanUstawieniaMapowaniaOpakowanExecute); }
        }

        public bool CanUstawieniaMapowaniaOpakowanExecute()
        {
            return true;
        }
        /// <summary>
        /// CanExecute is always true, so the licence is checked here and the user sees an info
        /// message instead of a disabled command. The mappings are reread only when the window was
        /// closed with Zapisz (vm.CzyZapisany).
        /// </summary>
        public void UstawieniaMapowaniaOpakowanExecute()
        {
            if(!DostepneFunkcjeModulu.AllegroOpakowaniaDoAukcji)
            {
                BrakWWersji.Info(_messageService);
                return;
            }
            // Both the view model and the reload below use the same Historia object, so the saved
            // mappings are the ones read back.
            var vm = new AukcjeDoOpakowaniaViewModel(_historia, _bazaOpakowan, _messageService);
            _windowService.ShowWindow(vm, "Mapowanie");
            if (vm.CzyZapisany)
            {
                _ustAukcjaDoOpakowania = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<AukcjaDoOpakowaniaZapisUstawienia>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.AllegroAukcjaDoOpakowania);
            }

        }
        public ICommand UstawieniaPoEksporcie
        {
            get { return new RelayCommand(UstawieniaPoEksporcieExecute, CanUstawieniaPoEksporcieExecute); }
        }

        public bool CanUstawieniaPoEksporcieExecute()
        {
            return true;
        }

        /// <summary>
        /// Reloads the after-export settings when saved, so the next WykonajKrokiPoEksporcie uses
        /// them.
        /// </summary>
        public void UstawieniaPoEksporcieExecute()
        {
            var vm = new UstawieniaPoEksporcieAllegroViewModel(_bazaUstawien);
            _windowService.ShowWindow(vm, "Po eksporcie");
            if (vm.CzyZapisany)
            {
                _ustPoEksporcie = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaPoEksporcieAllegro>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.AllegroPoEksporcie);
            }
        }

        #endregion

        #region Operacje na wybranym zamówieniu

        public ICommand PrzekazInfoOPrzesylkachDoWybranego
        {
            get { return new RelayCommand(PrzekazInfoOPrzesylkachDoWybranegoExecute, CanPrzekazInfoOPrzesylkachDoWybranegoExecute); }
        }

        public bool CanPrzekazInfoOPrzesylkachDoWybranegoExecute()
        {
            return WybranaTransakcja != null;
        }
        /// <summary>
        /// Sends every shipment state stored for the selected order to Allegro, one call per state;
        /// unlike the list load it does not filter by state type or letter id.
        /// </summary>
        public void PrzekazInfoOPrzesylkachDoWybranegoExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.AllegroPrzekazanieLpDoAllegro);
            // IdFormularza is passed as a string to the API calls, so ToString keeps the same
            // value for the lookup list.
            List<string> idFormularzy = new List<string> { WybranaTransakcja.Transakcja.IdFormularza.ToString() };
            var stanyNadan = _historia.GetStanyZrodla(idFormularzy, Zrodlo.Allegro, string.Empty);
            if (stanyNadan.Any())
            {
                foreach (var stanNadania in stanyNadan)
                {
                    var nadanie = stanNadania.Nadanie;
                    // No exception is caught here, so a failed call stops the states after it.
                    PrzekazPrzesylkiDoAllegro(WybranaTransakcja.Transakcja.IdFormularza, WybranaTransakcja.Transakcja.IdKonta, nadanie);
                }
            }
            else
            {
                _messageService.Show("Dla podanej transakcji nie ma przygotowanych żadnych przesyłek.", "Przekazanie LP do Allegro.pl", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public ICommand OdswiezTransakcje
        {
            get { return new RelayCommand(OdswiezTransakcjeExecute, CanOdswiezTransakcjeExecute); }
        }

        public bool CanOdswiezTransakcjeExecute()
        {
            return WybranaTransakcja != null;
        }

        /// <summary>
        /// After confirmation, deletes the selected order's stored form by its record ID for the
        /// logged-in user and removes it from the list; No leaves everything unchanged.
        /// </summary>
        public void OdswiezTransakcjeExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.AllegroSynchronizacjaTransakcji);
            if (_messageService.Show($"Operacja usunie transakcję i zostanie ona pobrana przy kolejnej aktualizacji{Environment.NewLine}Czy na pewno chcesz odświeżyć?",
                "Odświeżanie", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                _historiaAllegroCore.UsunFormularz(WybranaTransakcja.Transakcja.ID, AdminPrefs.Instance.GetIdZalogowanego());
                WyswietloneTransakcje.Remove(WybranaTransakcja);
            }
        }

        public ICommand OdswiezZaznaczoneZamowienia
        {
            get { return new RelayCommand(OdswiezZaznaczoneZamowieniaExecute, () => true); }
        }

        /// <summary>
        /// Deletes the stored forms of all checked orders and then removes their rows, after a
        /// permission check, a non-empty check and a confirmation showing the count.
        /// </summary>
        public void OdswiezZaznaczoneZamowieniaExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.AllegroSynchronizacjaTransakcji);
            if (ZaznaczoneTransakcje == null || !ZaznaczoneTransakcje.Any())
            {
                _messageService.Show("Zaznacz pozycje które mają zostać odświeżone", "Odświeżanie zbiorcze", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            if (_messageService.Show($"Operacja usunie transakcję i zostanie ona pobrana przy kolejnej aktualizacji{Environment.NewLine}Czy na pewno chcesz odświeżyć ({ZaznaczoneTransakcje.Count} pozycji)?",
                "Odświeżanie", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                return;
            }

            // A snapshot taken before any removal, so the removal loop works from a fixed list
            // even if the checked collection changes as rows leave the display.
            var tmpList = ZaznaczoneTransakcje.ToList().GetRange(0, ZaznaczoneTransakcje.Count);


            // All deletions run before any row is removed; if one throws, no row leaves the list.
            for (var i = 0; i < tmpList.Count; i++)
            {
                var transakcja = ZaznaczoneTransakcje[i];
                _historiaAllegroCore.UsunFormularz(transakcja.Transakcja.ID, AdminPrefs.Instance.GetIdZalogowanego());
            }

            for (var i = 0; i < tmpList.Count; i++)
            {
                var transakcja = tmpList[i];
                WyswietloneTransakcje.Remove(transakcja);
            }
        }
        public ICommand ZmienStatusWybranegoZamowienia
        {
            get { return new RelayCommand(ZmienStatusWybranegoZamowieniaExecute, () => WybranaTransakcja != null); }
        }

        /// <summary>
        /// Offers every StatusZamowieniaEnum name in a modal picker and sends the chosen one for
        /// the selected order; Enum.Parse turns the picked name back into the enum value.
        /// </summary>
        public void ZmienStatusWybranegoZamowieniaExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.AllegroZmianaStatusuZamowienia);
            var listaStatusow = EnumExtension.GetListString<StatusZamowieniaEnum>();
            var viewModelOberwania = new WybierzWartoscViewModel("Wybierz status do nadania", listaStatusow);
            var okno = new WybierzWartoscView(viewModelOberwania);
            okno.ShowDialog();
            if (viewModelOberwania.CzyWybrana)
            {
                var status = (StatusZamowieniaEnum)Enum.Parse(typeof(StatusZamowieniaEnum), viewModelOberwania.WybranaWartosc);
                ZmienStatusZamowienia(WybranaTransakcja.Transakcja.IdFormularza, WybranaTransakcja.Transakcja.IdKonta, status);
            }
        }

        public ICommand ZmienStatusZaznaczonychZamowien
        {
            get { return new RelayCommand(ZmienStatusZaznaczonychZamowienExecute, () => WybranaTransakcja != null); }
        }

        /// <summary>
        /// Applies one chosen status to every checked order; on a failure the error is shown and
        /// answering No stops the rest, e.g. with five orders and the third failing, No leaves the
        /// fourth and fifth unchanged.
        /// </summary>
        public void ZmienStatusZaznaczonychZamowienExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.AllegroZbiorczaZmianaStatusuZamowien);
            if (ZaznaczoneTransakcje == null || !ZaznaczoneTransakcje.Any())
            {
                _messageService.Show("Zaznacz zamówienia dla których ma być zmieniony status", "Zmiana statusu", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            var listaStatusow = EnumExtension.GetListString<StatusZamowieniaEnum>();
            var viewModelOberwania = new WybierzWartoscViewModel("Wybierz status do nadania", listaStatusow);
            var okno = new WybierzWartoscView(viewModelOberwania);
            okno.ShowDialog();
            if (viewModelOberwania.CzyWybrana)
            {
                var status = (StatusZamowieniaEnum)Enum.Parse(typeof(StatusZamowieniaEnum), viewModelOberwania.WybranaWartosc);
                // Each order has its own try block, so answering Yes moves on to the next order.
                foreach (var zamowienie in ZaznaczoneTransakcje)
                {
                    try
                    {
                        ZmienStatusZamowienia(zamowienie.Transakcja.IdFormularza, zamowienie.Transakcja.IdKonta, status);
                    }
                    catch (Exception e)
                    {
                        WyswietlenieBleduService.Wyswietl(e);
                        if (_messageService.Show("Czy chcesz kontynuować zmianę statusów?", "Zmiana statusów", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                        {
                            return;
                        }
                    }
                }
            }
        }

        #endregion

        #region IMPLEMENTACJA INPPC
        [field: NonSerialized] //kontrakt serializacji - żeby nie było eventu przy kolejnej serializacji
        public event PropertyChangedEventHandler PropertyChanged = null;

        // Create the OnPropertyChanged method to raise the event
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscriber, as during the constructor, the event is simply not raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, eventArgs);
            }
        }
        #endregion
    }
}
