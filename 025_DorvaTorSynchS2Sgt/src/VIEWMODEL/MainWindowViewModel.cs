/*
 * Drives the main window of a synchronizer. The constructor checks the licence key, loads file and
 * history settings, builds the service objects, reads the synchronization settings and only then
 * creates a synchronizer of the configured type. Commands let the user start and stop that
 * synchronizer, repeat one logged action, synchronize a single typed order number, browse the
 * transaction and action history, and edit the import and action settings. CzyUruchomione is never
 * set by a command directly; it follows the synchronizer's Uruchomiono and Zatrzymano events.
 * Property setters also raise PropertyChanged for command property names, because each command
 * getter builds a fresh RelayCommand and a re-read binding evaluates its CanExecute again.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.ADMINISTRACJA;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.SELLO;
using DorvaTor.SELLO.MODEL;
using DorvaTor.Synch.S2Sgt.ENUMS;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_KONCOWY.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_KONCOWY.VIEWMODEL;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.SFERA;

namespace DorvaTor.Synch.S2Sgt.VIEWMODEL
{
    public class MainWindowViewModel : INotifyPropertyChanged
    {
        #region FIELDS

        /// <summary>
        /// Serves both as the history store and, through _bazaUstawien, as the per-profile settings
        /// store, so both fields point to the same object.
        /// </summary>
        private readonly Historia _historia;
        
        /// <summary>
        /// History view scoped to this synchronizer, built on _historia; the transaction and action
        /// lists and every synchronizer instance read or write through it.
        /// </summary>
        private readonly HistoriaS2Sgt _historiaSynch;

        private readonly SubiektGTService _subiekt;

        private readonly SferaGtService _sfera;

        private readonly SelloService _sello;

        /// <summary>
        /// Not readonly because ZainicjalizujSynchronizator replaces it with a new instance on
        /// construction, on every start and before each repeated action.
        /// </summary>
        private IObslugaSynchronizatora _synchronizator;

        private readonly IBazaUstawien _bazaUstawien;

        private readonly IWindowService _windowService;

        private readonly IMessageBoxService _messageService;

        private readonly DaneAplikacji _daneAplikacji;

        private readonly UstawieniaZPliku _bazaUstawienPlikowych;

        /// <summary>
        /// Its TypSynchronizacji picks which synchronizer class ZainicjalizujSynchronizator builds
        /// and which settings the import and action dialogs open.
        /// </summary>
        private UstawieniaSynchronizatora _ustawieniaSynchronizatora;
        
        private ObservableCollection<TypSynchronizacji> _dostepneTypySynchronizacji;

        private Boolean _czyOgraniczacDni;

        private Int32 _ograniczenieDni;

        /// <summary>
        /// Mirrors the synchronizer's running state, updated only by the Wlaczono and Zatrzymano
        /// handlers; it gates the start, stop, repeat and settings commands.
        /// </summary>
        private Boolean _czyUruchomione;

        private String _wpisanyNumerZamowienia;

        private ObservableCollection<SynchronizowanaTransakcja> _wyswietloneTransakcje;
        
        private SynchronizowanaTransakcja _wybranaTransakcja;

        private ObservableCollection<AkcjaSynchronizacji> _wyswietloneAkcje;

        private AkcjaSynchronizacji _wybranaAkcja;

        #endregion 

        #region CONSTRUCTORS

        public MainWindowViewModel()
        {
            // The message service wraps the window service, so message boxes are shown through the
            // same window handling as the dialogs.
            _windowService = WindowServiceFactory.DlaFormularzaListu();
            _messageService = new MessageBoxService(_windowService);

            _daneAplikacji = new DaneAplikacji(Assembly.GetExecutingAssembly());

            // The licence object is assigned in both branches. A blank key still produces an
            // object, and the user is pointed to where the key is entered. Construction continues
            // whether or not the licence is active.
            if (!String.IsNullOrWhiteSpace(AdminPrefs.Instance.KluczLicencyjnyS2Sgt))
            {
                AdminPrefs.Instance.LicencjaS2Sgt = new Licencja(AdminPrefs.Instance.KluczLicencyjnyS2Sgt, _daneAplikacji);
                // Verification must run before the feature refresh and before the CzyAktywna
                // check, since both depend on its outcome.
                AdminPrefs.Instance.LicencjaS2Sgt.WeryfikujLicencje();
                AdminPrefs.Instance.OdswiezDostepneFunkcjonalnosci();
                if (AdminPrefs.Instance.LicencjaS2Sgt.CzyAktywna == false)
                {
                    this._messageService.Show("Licencja jest nieaktywna:" + Environment.NewLine + AdminPrefs.Instance.KluczLicencyjnyS2Sgt+Environment.NewLine+ AdminPrefs.Instance.LicencjaS2Sgt.GetPodsumowanie(), "Weryfikacja licencji", MessageBoxButton.OK, MessageBoxImage.Hand);

                }
            }
            else
            {
                AdminPrefs.Instance.LicencjaS2Sgt = new Licencja(AdminPrefs.Instance.KluczLicencyjnyS2Sgt, _daneAplikacji);
                this._messageService.Show("Nie ma wprowadzonej licencji. Wprowadź ją w DorvaTor -> ADMINISTRACJA -> KLUCZ", "Weryfikacja licencji", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            // File-based settings come first because the history configuration is read from them,
            // and the history object in turn backs the settings store used below.
            _bazaUstawienPlikowych = new UstawieniaZPliku(Serializacja.GetKatalogAplikacji(DorvaTor.ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia));
            _historia = new Historia(_bazaUstawienPlikowych.ZPliku<DorvaTor.ModelSTD.USTAWIENIA.HISTORIA.Konfiguracja>(DorvaTor.ModelSTD.USTAWIENIA.HISTORIA.Konfiguracja.NAZWA_PLIKU));
            _bazaUstawien = _historia;

            // Must follow _historia, which it wraps; the synchronizers created later receive this
            // object.
            _historiaSynch = new HistoriaS2Sgt(this._historia);


            var konfSubiektGt = KonfiguracjaBazySubiektGT.Odczytaj();

            _subiekt = new SubiektGTService(konfSubiektGt);

            var ustawieniaSubiektGt = UstawieniaSubiektGT.Odczytaj();

            
            // The Sfera service reuses the same database configuration as the Subiekt service,
            // plus the user and password from the separately read Subiekt settings.
            _sfera = new SferaGtService(new BazaSybiektGT(konfSubiektGt), ustawieniaSubiektGt.Sfera.Uzytkownik, ustawieniaSubiektGt.Sfera.Haslo2);


            _sello = new SelloService(KonfiguracjaPolaczeniaDoSello.Odczytaj());

            // Assigned through the property so bindings are notified; it must be loaded before
            // ZainicjalizujSynchronizator, which reads TypSynchronizacji from it. An unsupported
            // type makes that call throw, and construction fails.
            UstawieniaSynchronizatora = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaSynchronizatora>(RodzajUstawienia.S2SgtUstawieniaSynchronizatora);

            ZainicjalizujSynchronizator();

            DostepneTypySynchronizacji = EnumExtension.GetObservableCollection<TypSynchronizacji>();
            // Limiting is on by default while OgraniczenieDni is still 0, so the history filter
            // starts at today's date until the user enters a number of days.
            CzyOgraniczacDni = true;
        }

        #endregion

        #region PROPERTIES

        public UstawieniaSynchronizatora UstawieniaSynchronizatora
        {
            get => _ustawieniaSynchronizatora;
            set
            {
                // The notifications below fire only when the whole settings object is replaced;
                // changing a property inside the same object, such as TypSynchronizacji, raises
                // nothing here.
                if (Equals(_ustawieniaSynchronizatora, value))
                {
                    return;
                }

                _ustawieniaSynchronizatora = value;
                // The command names are raised so that bound controls re-read them and get new
                // RelayCommand instances whose CanExecute reflects the new settings.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszUstawieniaSynchronizatora)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczSynchonizacje)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WykonajPonownieWybranaAkcje)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlUstawieniaImportu)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlUstawieniaAkcji)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawieniaSynchronizatora)));
            }
        }

        public ObservableCollection<TypSynchronizacji> DostepneTypySynchronizacji
        {
            get => _dostepneTypySynchronizacji;
            set
            {
                if (Equals(_dostepneTypySynchronizacji, value))
                {
                    return;
                }

                _dostepneTypySynchronizacji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneTypySynchronizacji)));
            }
        }

        public Boolean CzyOgraniczacDni
        {
            get => _czyOgraniczacDni;
            set
            {
                // The comparison skips redundant notifications; WyswietlZapisaneTransakcje is
                // re-raised because its execution reads this flag.
                if (_czyOgraniczacDni == value)
                {
                    return;
                }

                _czyOgraniczacDni = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlZapisaneTransakcje)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WykonajSynchronizacjeDlaZamowienia)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyOgraniczacDni)));
            }
        }

        public Int32 OgraniczenieDni
        {
            get => _ograniczenieDni;
            set
            {
                if (_ograniczenieDni == value)
                {
                    return;
                }

                _ograniczenieDni = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlZapisaneTransakcje)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WykonajSynchronizacjeDlaZamowienia)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(OgraniczenieDni)));
            }
        }

        public Boolean CzyUruchomione
        {
            get => _czyUruchomione;
            set
            {
                if (_czyUruchomione == value)
                {
                    return;
                }

                _czyUruchomione = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczSynchonizacje)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WylaczSynchronizacje)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WykonajPonownieWybranaAkcje)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlUstawieniaImportu)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlUstawieniaAkcji)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyUruchomione)));
            }
        }

        public String WpisanyNumerZamowienia
        {
            get => _wpisanyNumerZamowienia;
            set
            {
                // String.Equals compares ordinally, and two nulls count as equal, so clearing an
                // already empty box raises nothing.
                if (String.Equals(_wpisanyNumerZamowienia, value))
                {
                    return;
                }

                // The order-sync command is re-raised because its CanExecute requires a non-blank
                // number.
                _wpisanyNumerZamowienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WykonajSynchronizacjeDlaZamowienia)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WpisanyNumerZamowienia)));
            }
        }

        /// <summary>
        /// Replaced as a whole collection by the history commands rather than edited item by item,
        /// so one notification refreshes the list.
        /// </summary>
        public ObservableCollection<SynchronizowanaTransakcja> WyswietloneTransakcje
        {
            get => _wyswietloneTransakcje;
            set
            {
                if (Equals(_wyswietloneTransakcje, value))
                {
                    return;
                }

                _wyswietloneTransakcje = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietloneTransakcje)));
            }
        }

        public SynchronizowanaTransakcja WybranaTransakcja
        {
            get => _wybranaTransakcja;
            set
            {
                if (Equals(_wybranaTransakcja, value))
                {
                    return;
                }

                _wybranaTransakcja = value;
                // The action selection and list are cleared first so that an action from the
                // previous transaction can neither stay on screen nor be repeated against the new
                // one. Setting WybranaAkcja to null also raises its own notifications.
                WybranaAkcja = null;
                WyswietloneAkcje = null;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlAkcjeDoTransakcji)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WykonajPonownieWybranaAkcje)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranaTransakcja)));
            }
        }

        public ObservableCollection<AkcjaSynchronizacji> WyswietloneAkcje
        {
            get => _wyswietloneAkcje;
            set
            {
                if (Equals(_wyswietloneAkcje, value))
                {
                    return;
                }

                _wyswietloneAkcje = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietloneAkcje)));
            }
        }

        public AkcjaSynchronizacji WybranaAkcja
        {
            get => _wybranaAkcja;
            set
            {
                if (Equals(_wybranaAkcja, value))
                {
                    return;
                }

                _wybranaAkcja = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WykonajPonownieWybranaAkcje)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranaAkcja)));
            }
        }
        #endregion

        #region COMMAND PROPERTIES

        /// <summary>
        /// Always executable; the date filter is read only when it runs.
        /// </summary>
        public ICommand WyswietlZapisaneTransakcje =>
            new RelayCommand(
                WyswietlZapisaneTransakcjeExecute,
                () => true
            );


        public void WyswietlZapisaneTransakcjeExecute()
        {
            // With limiting off, DateTime.MinValue asks for every stored transaction. With it on,
            // the start is midnight today minus OgraniczenieDni days: for example 7 gives the date
            // a week ago and 0 gives today.
            var dlaDatOd = DateTime.MinValue;
            if (CzyOgraniczacDni)
            {
                dlaDatOd = DateTime.Today.AddDays(OgraniczenieDni * -1);
            }
            // The whole displayed collection is swapped, which also drops the previous list object
            // that any selection came from.
            WyswietloneTransakcje = (this._historiaSynch.PobierzTransakcje(dlaDatOd)).ToObservableCollection();
        }

        public ICommand WyswietlAkcjeDoTransakcji =>
            new RelayCommand(
                WyswietlAkcjeDoTransakcjiExecute,
                CanWyswietlAkcjeDoTransakcjiExecute
            );

        public Boolean CanWyswietlAkcjeDoTransakcjiExecute()
        {
            // Guards the Execute below, which dereferences WybranaTransakcja.Id without its own
            // null check.
            return this.WybranaTransakcja != null;
        }

        public void WyswietlAkcjeDoTransakcjiExecute()
        {
            // Actions are looked up by the history record Id, not by IdTransakcji, which is the
            // value the repeat command passes as the transaction identifier.
            this.WyswietloneAkcje = (this._historiaSynch.PobierzAkcje(this.WybranaTransakcja.Id)).ToObservableCollection();
        }

        public ICommand ZapiszUstawieniaSynchronizatora =>
            new RelayCommand(
                ZapiszUstawieniaSynchronizatoraExecute,
                () => true
            );

        /// <summary>
        /// The whole settings object is serialized to a string and stored for the current profile.
        /// The running synchronizer is not rebuilt, so a new type takes effect only on the next
        /// start or repeated action.
        /// </summary>
        public void ZapiszUstawieniaSynchronizatoraExecute()
        {
            this._bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.S2SgtUstawieniaSynchronizatora, Serializacja.SerializeObjectToString(UstawieniaSynchronizatora));
        }

        public ICommand WlaczSynchonizacje =>
            new RelayCommand(
                WlaczSynchonizacjeExecute,
                CanWlaczSynchonizacjeExecute
            );

        
        public Boolean CanWlaczSynchonizacjeExecute()
        {
            return CzyUruchomione == false;
        }

        /// <summary>
        /// The synchronizer is rebuilt from the in-memory UstawieniaSynchronizatora and the current
        /// stored settings before starting. CzyUruchomione becomes true only when the new instance
        /// raises Uruchomiono.
        /// </summary>
        public void WlaczSynchonizacjeExecute()
        {
            ZainicjalizujSynchronizator();
            this._synchronizator.Uruchom();
        }

        public ICommand WylaczSynchronizacje =>
            new RelayCommand(
                WylaczSynchronizacjeExecute,
                CanWylaczSynchronizacjeExecute
            );

        public Boolean CanWylaczSynchronizacjeExecute()
        {
            return CzyUruchomione == true;
        }

        /// <summary>
        /// Stops whichever instance was created last; CzyUruchomione turns false through the
        /// Zatrzymano event, not here.
        /// </summary>
        public void WylaczSynchronizacjeExecute()
        {
            this._synchronizator.Zatrzymaj();
        }

        /// <summary>
        /// Repeating is allowed only while the synchronizer is stopped, since a fresh instance is
        /// built for the repeat.
        /// </summary>
        public ICommand WykonajPonownieWybranaAkcje =>
            new RelayCommand(
                WykonajPonownieWybranaAkcjeExecute,
                () => WybranaAkcja != null && WybranaTransakcja != null && !CzyUruchomione
            );

        public void WykonajPonownieWybranaAkcjeExecute()
        {
            // The same conditions as CanExecute are checked again because this method is public
            // and can be called without going through the command.
            if (WybranaAkcja != null && WybranaTransakcja != null && !CzyUruchomione)
            {
                // Nothing happens unless the user answers Yes; the question names the action's Typ
                // and Nazwa.
                var czy = _messageService.Show(String.Format("Czy na pewno chcesez ponownie wykonać akcję {0} - {1}?", WybranaAkcja.Typ, WybranaAkcja.Nazwa),"Ponowienie akcji", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (czy == MessageBoxResult.Yes)
                {
                    // A new synchronizer is built so that the repeat uses the current type and
                    // stored settings. The action is identified by the transaction's IdTransakcji
                    // and Id together with the action's Typ and Guid.
                    ZainicjalizujSynchronizator();
                    this._synchronizator.PowtorzAkcje(this.WybranaTransakcja.IdTransakcji, this.WybranaTransakcja.Id, this.WybranaAkcja.Typ, this.WybranaAkcja.Guid);
                    // Reloads the actions of the same transaction so the result of the repeat
                    // appears in the list.
                    this.WyswietlAkcjeDoTransakcjiExecute();
                }
            }
        }

        public ICommand WykonajSynchronizacjeDlaZamowienia =>
            new RelayCommand(
                WykonajSynchronizacjeDlaZamowieniaExecute,
                CanWykonajSynchronizacjeDlaZamowieniaExecute
            );

        /// <summary>
        /// Only blank or null input is rejected here; the number itself is passed on unchecked.
        /// </summary>
        public Boolean CanWykonajSynchronizacjeDlaZamowieniaExecute()
        {
            return String.IsNullOrWhiteSpace(this.WpisanyNumerZamowienia) == false;
        }

        /// <summary>
        /// Uses the current synchronizer without rebuilding it, so the type is the one in force at
        /// construction or at the last start or repeat. Afterwards the transaction list is reloaded
        /// with the current day filter.
        /// </summary>
        public void WykonajSynchronizacjeDlaZamowieniaExecute()
        {
            this._synchronizator.SynchronizujDokument(WpisanyNumerZamowienia);
            WyswietlZapisaneTransakcjeExecute();
        }

        public ICommand WyswietlUstawieniaImportu =>
            new RelayCommand(
                WyswietlUstawieniaImportuExecute,
                () => !CzyUruchomione
            );

        /// <summary>
        /// The chosen type decides which stored settings are edited; both final-document types
        /// share one settings kind. Any other type leaves the method without opening a dialog.
        /// </summary>
        public void WyswietlUstawieniaImportuExecute()
        {
            if (UstawieniaSynchronizatora.TypSynchronizacji == TypSynchronizacji.SubiektGtDokumentWstepny)
            {
                var ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaSynchronizacji>(RodzajUstawienia.S2SgtUstawieniaSynchronizacjiSgtWstepny);

                var kategorie = _subiekt.PobierzKategorie();

                // The dialog gets the stored import parameters and the category list read from the
                // Subiekt service.
                var viewModel = new ParametryImportuzSelloViewModel(ustawienia.ParametryImportu, kategorie);

                _windowService.ShowWindow(viewModel, "S2Sgt - parametry importu");
                // CzyZapisany is read after ShowWindow returns. Only when it is set are the edited
                // parameters copied back and the whole settings object serialized and stored, so
                // cancelling leaves the stored settings unchanged.
                if (viewModel.CzyZapisany)
                {
                    ustawienia.ParametryImportu = viewModel.Ustawienia;
                    _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.S2SgtUstawieniaSynchronizacjiSgtWstepny, Serializacja.SerializeObjectToString(ustawienia));
                }
            }
            else if (UstawieniaSynchronizatora.TypSynchronizacji == TypSynchronizacji.SubiektGtDokumentKoncowy || UstawieniaSynchronizatora.TypSynchronizacji == TypSynchronizacji.SubiektGtDokumentKoncowyPozaSello)
            {
                var ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaSynchronizacjiSgtKoncowy>(RodzajUstawienia.S2SgtUstawieniaSynchronizacjiSgtKoncowy);
                
                var kategorie = _subiekt.PobierzKategorie();

                var viewModel = new ParametryImportuzSelloViewModel(ustawienia.ParametryImportu, kategorie);

                _windowService.ShowWindow(viewModel, "S2Sgt - parametry importu");
                if (viewModel.CzyZapisany)
                {
                    ustawienia.ParametryImportu = viewModel.Ustawienia;
                    _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.S2SgtUstawieniaSynchronizacjiSgtKoncowy, Serializacja.SerializeObjectToString(ustawienia));
                }
            }

        }

        public ICommand WyswietlUstawieniaAkcji =>
            new RelayCommand(
                WyswietlUstawieniaAkcjiExecute,
                () => !CzyUruchomione
            );

        /// <summary>
        /// Opens the action definition dialog that matches the chosen type. The dialog gets the
        /// settings store and the services; nothing is saved in this method after ShowWindow.
        /// </summary>
        public void WyswietlUstawieniaAkcjiExecute()
        {
            if (UstawieniaSynchronizatora.TypSynchronizacji == TypSynchronizacji.SubiektGtDokumentWstepny)
            {
                var ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaSynchronizacji>(RodzajUstawienia.S2SgtUstawieniaSynchronizacjiSgtWstepny);


                // The Subiekt service is passed in several parameter positions; the final-document
                // variant below takes one fewer.
                var viewModel = new UstawieniaAkcjiSynchronizacjiViewModel(_bazaUstawien, _windowService, _messageService, _subiekt, this._sello, this._subiekt, this._subiekt, this._subiekt);
                

                _windowService.ShowWindow(viewModel, "S2SGT - definicja akcji");
            }
            else if (UstawieniaSynchronizatora.TypSynchronizacji == TypSynchronizacji.SubiektGtDokumentKoncowy || UstawieniaSynchronizatora.TypSynchronizacji == TypSynchronizacji.SubiektGtDokumentKoncowyPozaSello)
            {
                var ustawienia =
                    _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaSynchronizacjiSgtKoncowy>(RodzajUstawienia.S2SgtUstawieniaSynchronizacjiSgtKoncowy);

                var viewModel = new UstawieniaAkcjiSynchronizacjiSgtKoncowyViewModel(_bazaUstawien, _windowService, _messageService, _subiekt, this._sello, this._subiekt, this._subiekt);

                _windowService.ShowWindow(viewModel, "S2SGT - definicja akcji");
            }
            
        }

        /// <summary>
        /// One branch per type. Each builds the matching synchronizer from the stored settings for
        /// that type, subscribes both state events and only then replaces _synchronizator. The
        /// previous instance is simply no longer referenced from here.
        /// </summary>
        private void ZainicjalizujSynchronizator()
        {
            if (UstawieniaSynchronizatora.TypSynchronizacji == TypSynchronizacji.SubiektGtDokumentWstepny)
            {
                var ustawieniaSynchronizator = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaSynchronizacji>(RodzajUstawienia.S2SgtUstawieniaSynchronizacjiSgtWstepny);
                // Only the preliminary-document synchronizer also receives a country dictionary
                // updater built from the history object.
                var aktualizatorSlownikaKrajow = IHistoriaSlownikKrajowFactory.GetSlownikAktualizowany(this._historia);
                var nowySynchronizator = new ObslugaSynchronizatora(this._sello, this._subiekt, this._sfera, this._historiaSynch, ustawieniaSynchronizator, aktualizatorSlownikaKrajow);
                nowySynchronizator.Uruchomiono += Wlaczono;
                nowySynchronizator.Zatrzymano += Zatrzymano;
                this._synchronizator = nowySynchronizator;
            }
            else if (UstawieniaSynchronizatora.TypSynchronizacji == TypSynchronizacji.SubiektGtDokumentKoncowy)
            {
                var ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaSynchronizacjiSgtKoncowy>(RodzajUstawienia.S2SgtUstawieniaSynchronizacjiSgtKoncowy);
                
                var nowySynchronizator = new ObslugaSynchronizatoraSgtKoncowy(this._sello, this._subiekt, this._sfera, this._historiaSynch, ustawienia);
                nowySynchronizator.Uruchomiono += Wlaczono;
                nowySynchronizator.Zatrzymano += Zatrzymano;
                this._synchronizator = nowySynchronizator;
            }
            else if (UstawieniaSynchronizatora.TypSynchronizacji == TypSynchronizacji.SubiektGtDokumentKoncowyPozaSello)
            {
                // The variant outside the sales service reads the same settings kind as the plain
                // final-document variant and differs only in the class created.
                var ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaSynchronizacjiSgtKoncowy>(RodzajUstawienia.S2SgtUstawieniaSynchronizacjiSgtKoncowy);

                var nowySynchronizator = new ObslugaSynchronizatoraSgtKoncowyPozaSello(this._sello, this._subiekt, this._sfera, this._historiaSynch, ustawienia);
                nowySynchronizator.Uruchomiono += Wlaczono;
                nowySynchronizator.Zatrzymano += Zatrzymano;
                this._synchronizator = nowySynchronizator;
            }
            else
            {
                // Any other TypSynchronizacji value fails with an exception, both at construction
                // and when starting or repeating an action.
                throw new NotImplementedException(String.Format("Brak metody inicjalizującej synchronizator dla typu: {0}", UstawieniaSynchronizatora.TypSynchronizacji));
            }
            
        }

        private void Zatrzymano(Object sender, EventArgs e)
        {
            // Routed through the property so the start, stop, repeat and settings commands are
            // re-queried; a repeated event with the same value is ignored by the setter's equality
            // check.
            this.CzyUruchomione = false;
        }

        private void Wlaczono(Object sender, EventArgs e)
        {
            this.CzyUruchomione = true;
        }
        
        

        #endregion

        #region PROPERTY CHANGED

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call makes raising a no-op when nothing is subscribed.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
