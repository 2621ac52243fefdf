using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.ZAPISYWANIE;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.KONFIGURACJA;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    /// <summary>
    /// Klasa widoku ustawień po eksporcie
    /// </summary>
    public class UstawieniaPoEksporcieSubiektNexoViewModel : UstawieniaSubiektNexoViewModelBase
    {
        #region FIELDS    


        /// <summary>
        /// Obiekt konfiguracji pól Subiekt NEXO
        /// </summary>
        private ISubiektNexoDefinicjePolWlasnych _subiekt;
        /// <summary>
        /// usługa okna
        /// </summary>
        private IWindowService _windowService;
        /// <summary>
        /// usługa wiadomości
        /// </summary>
        private IMessageBoxService _messageService;


        /// <summary>
        /// Przechowuje model widoku "Ustawienia po eksporcie z punktu widzenia SUBIEKTA NEXO"
        /// </summary>
        private UstawieniaPoEksporcieSubiektNexo _ustawienia;

        /// <summary>
        /// Przechowuje listę dostępnych metod zwrotnych
        /// </summary>
        private ObservableCollection<DorvaTor.ModelSTD.COMON.MetodaEksportu> _dostepneMetodyZwrotne;
                                       
        #endregion

        #region CONSTRUCTOR            


        /// <summary>
        /// Konstruktor oknka ustawień programu
        /// </summary>
        /// <param name="ustawienia">usługa ustawienia</param>
        /// <param name="subiekt">Dostęp do mechanizmów pól użytkownika</param>
        /// <param name="windowService">usługa okna</param>
        /// <param name="messageService">usługa wiadomości</param>
        public UstawieniaPoEksporcieSubiektNexoViewModel(IBazaUstawien ustawienia, ISubiektNexoDefinicjePolWlasnych subiekt, IWindowService windowService, IMessageBoxService messageService) 
            : base(windowService, messageService,subiekt)
        {
            // The services are kept here as well as passed to the base class, because the field
            // configuration commands below call the static helpers with them directly.
            _subiekt = subiekt;
            _windowService = windowService;
            _messageService = messageService;

            Inicjalizacja();

            // Baza must be set before Ustawienia is loaded from it on the next line.
            this.Baza = ustawienia;

            // Going through the property raises change notifications for every command, so
            // bindings made earlier pick up commands that read the new settings object.
            this.Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaPoEksporcieSubiektNexo>(RodzajUstawienia.SubiektNexoPoEksporcie);
          

            // Only one return method is offered, label printing through the X printer, so the
            // return-method selector has a single entry.
            DostepneMetodyZwrotne = new ObservableCollection<MetodaEksportu>() { MetodyEksportu.Instance.GetMetoda(MetodaEksportuEnum.Brak) };
        }

        /// <summary>
        /// Metoda incjalizjąca obiekt
        /// </summary>
        private void Inicjalizacja()
        {
            
        }

        #endregion  

        #region PROPERTIES

     
        /// <summary>
        /// Przechowuje model widoku "Ustawienia po eksporcie z punktu widzenia SUBIEKTA NEXO"
        /// </summary>
        public UstawieniaPoEksporcieSubiektNexo Ustawienia
        {
            get
            {
                return _ustawienia;
            }

            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                // Commands are built fresh on every read, so these notifications make the view
                // fetch new commands whose CanExecute checks read the new settings object.
                RaisePropertyChanged(() => KonfiguracjaPolZwrotuWybranaMetoda);
                RaisePropertyChanged(() => KonfiguracjaPolZwrotuWybranaMetoda2);
                RaisePropertyChanged(() => KonfiguracjaWartosciZwrotuWybranaMetoda);

                RaisePropertyChanged(() => KonfiguracjaPolAllegroIdSprzedawcy);
                RaisePropertyChanged(() => KonfiguracjaPolAllegro2IdSprzedawcy);


                RaisePropertyChanged(() => KonfiguracjaPolAllegroIdTransakcji);
                RaisePropertyChanged(() => KonfiguracjaPolAllegroIdTransakcji2);

                RaisePropertyChanged(() => KonfiguracjaZaawansowanegoZapisu);
                RaisePropertyChanged(() => KonfiguracjaZaawansowanegoZapisu2);


                RaisePropertyChanged(() => Ustawienia);
            }
        }



        /// <summary>
        /// Przechowuje listę dostępnych metod zwrotnych
        /// </summary>
        public ObservableCollection<MetodaEksportu> DostepneMetodyZwrotne
        {
            get
            {
                return _dostepneMetodyZwrotne;
            }

            set
            {
                if (Equals(_dostepneMetodyZwrotne, value))
                {
                    return;
                }

                _dostepneMetodyZwrotne = value;
                RaisePropertyChanged(() => DostepneMetodyZwrotne);
            }
        }


        #endregion

        #region COMMANDS
        /// <summary>
        /// Metoda otwiera konfigurację pola gdzie szukana jest wartość do filtrowania zwrotu
        /// </summary>
        public ICommand KonfiguracjaPolZwrotuWybranaMetoda
        {
            get
            {
                return new RelayCommand(() => KonfiguracjaPolZwrotuWybranaMetodaExecute(), () => { return true; });
            }

        }

        /// <summary>
        /// Metoda  otwiera konfigurację pola gdzie szukana jest wartość do filtrowania zwrotu
        /// </summary>
        public void KonfiguracjaPolZwrotuWybranaMetodaExecute()
        {
            // The dialog result replaces the stored field definition, whether or not anything was
            // changed in it.
            Ustawienia.WystawListZwrotnyTylkoDlaWybranychWartosciZPolaPola = KonfiguracjaPolSubiektNexo.UruchomKonfiguracje(Ustawienia.WystawListZwrotnyTylkoDlaWybranychWartosciZPolaPola, _subiekt, _windowService);
        }

        /// <summary>
        /// Metoda otwiera konfigurację pola gdzie szukana jest wartość do filtrowania zwrotu
        /// </summary>
        public ICommand KonfiguracjaPolZwrotuWybranaMetoda2
        {
            get
            {
                return new RelayCommand(() => KonfiguracjaPolZwrotuWybranaMetoda2Execute(), () => { return true; });
            }

        }

        /// <summary>
        /// Metoda  otwiera konfigurację pola gdzie szukana jest wartość do filtrowania zwrotu
        /// </summary>
        public void KonfiguracjaPolZwrotuWybranaMetoda2Execute()
        {
            Ustawienia.WystawListZwrotnyTylkoDlaWybranychWartosciZPola2Pola = KonfiguracjaPolSubiektNexo2.UruchomKonfiguracje(Ustawienia.WystawListZwrotnyTylkoDlaWybranychWartosciZPola2Pola, _subiekt, _windowService);
        }


        /// <summary>
        /// Metoda otwiera konfigurację wartości do zwrotu listu
        /// </summary>
        public ICommand KonfiguracjaWartosciZwrotuWybranaMetoda
        {
            get
            {
                return new RelayCommand(() => KonfiguracjaWartosciZwrotuWybranaMetodaExecute(), () => { return true; });
            }

        }

        /// <summary>
        /// Metoda otwiera konfigurację wartości do zwrotu listu
        /// </summary>
        public void KonfiguracjaWartosciZwrotuWybranaMetodaExecute()
        {
            // The dialog edits the list passed to it, and the setting is only replaced when the
            // dialog reports a save.
            ZarzadzanieListaWartosciViewModel konfig = new ZarzadzanieListaWartosciViewModel(Ustawienia.WystawListZwrotnyTylkoDlaWybranychWartosciZPolaWartosci);
            _windowService.ShowWindow(konfig, "Lista wartości");

            //jeżeli zapis zmian został wykonany to aktualizuj pola
            if (konfig.CzyZapisany)
            {
                // ToList copies the displayed values, so later edits to the dialog's collection do
                // not reach the settings.
                Ustawienia.WystawListZwrotnyTylkoDlaWybranychWartosciZPolaWartosci = (konfig.WyswietloneWartosci ).ToList();
            }
        }


        /// <summary>
        /// Metoda otwiera konfigurację pola przechowującego panujące dla danego listu ID sprzedającego z portalu allegro
        /// </summary>
        public ICommand KonfiguracjaPolAllegroIdSprzedawcy
        {
            get
            {
                return new RelayCommand(() => KonfiguracjaPolAllegroIdSprzedawcyExecute(), () => { return true; });
            }

        }
        /// <summary>
        /// Metoda  otwiera konfigurację pola przechowującego panujące dla danego listu ID sprzedającego z portalu allegro
        /// </summary>
        public void KonfiguracjaPolAllegroIdSprzedawcyExecute()
        {
            Ustawienia.AllegroIdSprzedajacegoZPolaWlasnegoPola = KonfiguracjaPolSubiektNexo.UruchomKonfiguracje(Ustawienia.AllegroIdSprzedajacegoZPolaWlasnegoPola, _subiekt, _windowService);
        }

        /// <summary>
        /// Metoda otwiera konfigurację pola przechowującego panujące dla danego listu ID sprzedającego z portalu allegro
        /// </summary>
        public ICommand KonfiguracjaPolAllegro2IdSprzedawcy
        {
            get
            {
                return new RelayCommand(() => KonfiguracjaPolAllegro2IdSprzedawcyExecute(), () => { return true; });
            }

        }
        /// <summary>
        /// Metoda  otwiera konfigurację pola przechowującego panujące dla danego listu ID sprzedającego z portalu allegro
        /// </summary>
        public void KonfiguracjaPolAllegro2IdSprzedawcyExecute()
        {
            // Only TEXT and DECIMAL fields are offered for the seller ID, unlike the other field
            // selectors here, which pass no type filter.
            Ustawienia.AllegroIdSprzedajacegoZPolaWlasnego2Pola = KonfiguracjaPolSubiektNexo2.UruchomKonfiguracje(Ustawienia.AllegroIdSprzedajacegoZPolaWlasnego2Pola, _subiekt, _windowService, new System.Collections.Generic.List<Model.SubiektNexo.ENUMS.TypPola2NexoEnum>() { Model.SubiektNexo.ENUMS.TypPola2NexoEnum.Tekst, Model.SubiektNexo.ENUMS.TypPola2NexoEnum.LiczbaRzeczywista });
        }


        /// <summary>
        /// Metoda otwiera konfigurację pola przechowującego panujące dla danego listu ID transakcji z portalu allegro
        /// </summary>
        public ICommand KonfiguracjaPolAllegroIdTransakcji
        {
            get
            {
                return new RelayCommand(() => KonfiguracjaPolAllegroIdTransakcjiExecute(), () => { return true; });
            }

        }
        /// <summary>
        /// Metoda  otwiera konfigurację pola przechowującego panujące dla danego listu ID transakcji z portalu allegro
        /// </summary>
        public void KonfiguracjaPolAllegroIdTransakcjiExecute()
        {
            Ustawienia.AllegroIdTransakcjiZPolaWlasnegoPola = KonfiguracjaPolSubiektNexo.UruchomKonfiguracje(Ustawienia.AllegroIdTransakcjiZPolaWlasnegoPola, _subiekt, _windowService);
        }

        /// <summary>
        /// Metoda otwiera konfigurację pola przechowującego ID transakcji z portalu allegro
        /// </summary>
        public ICommand KonfiguracjaPolAllegroIdTransakcji2
        {
            get
            {
                return new RelayCommand(() => KonfiguracjaPolAllegroIdTransakcji2Execute(), () => { return true; });
            }

        }
        /// <summary>
        /// Metoda  otwiera konfigurację pola przechowującego ID transakcji z portalu allegro
        /// </summary>
        public void KonfiguracjaPolAllegroIdTransakcji2Execute()
        {
            Ustawienia.AllegroIdTransakcjiZPolaWlasnego2Pola = KonfiguracjaPolSubiektNexo2.UruchomKonfiguracje(Ustawienia.AllegroIdTransakcjiZPolaWlasnego2Pola, _subiekt, _windowService);
        }




        /// <summary>
        /// Metoda otwiera konfigurację zapisu zaawansowanego
        /// </summary>
        public ICommand KonfiguracjaZaawansowanegoZapisu
        {
            get
            {
                return new RelayCommand(() => KonfiguracjaZaawansowanegoZapisuExecute(), () => { return CanKonfiguracjaZaawansowanegoZapisuExecute(); });
            }

        }
        /// <summary>
        /// Metoda sprawdza czy można otworzyć konfigurację zapisu zaawansowanego
        /// </summary>
        public bool CanKonfiguracjaZaawansowanegoZapisuExecute()
        {
            // Advanced saving can be configured only when it exists and is switched on. A null
            // ZaawansowanyzapisWPolach disables the command instead of throwing.
            return Ustawienia.ZaawansowanyzapisWPolach != null && Ustawienia.ZaawansowanyzapisWPolach.Zapisuj;
        }

        /// <summary>
        /// Metoda otwiera kampfigurację zapisu zawansowanego
        /// </summary>
        public void KonfiguracjaZaawansowanegoZapisuExecute()
        {
            // The save-state object is built from fixed sample values, a made-up user, the current
            // time, the label print method and a constant number, so the configuration dialog has
            // data to show. It is not the state of a real parcel.
            StanPrzygotowaniaListuDoZapisu jkp= new StanPrzygotowaniaListuDoZapisu(new DaneUzytkownika() { Login = "jkowalski", Imie = "Jan", Nazwisko = "Kowalski" }, DateTime.Now, MetodaEksportuEnum.Brak, "123123123123");
            Ustawienia.ZaawansowanyzapisWPolach = UstawieniaZapisywania(Ustawienia.ZaawansowanyzapisWPolach,_subiekt, jkp);
        }


        /// <summary>
        /// Metoda otwiera konfigurację zapisu zaawansowanego
        /// </summary>
        public ICommand KonfiguracjaZaawansowanegoZapisu2
        {
            get
            {
                return new RelayCommand(() => KonfiguracjaZaawansowanegoZapisu2Execute(), () => { return CanKonfiguracjaZaawansowanegoZapisu2Execute(); });
            }

        }
        /// <summary>
        /// Metoda sprawdza czy można otworzyć konfigurację zapisu zaawansowanego
        /// </summary>
        public bool CanKonfiguracjaZaawansowanegoZapisu2Execute()
        {
            return Ustawienia.ZaawansowanyzapisWPolach2 != null && Ustawienia.ZaawansowanyzapisWPolach2.Zapisuj;
        }

        /// <summary>
        /// Metoda otwiera kampfigurację zapisu zawansowanego
        /// </summary>
        public void KonfiguracjaZaawansowanegoZapisu2Execute()
        {
            // Uses the same sample preparation state as the first advanced-save configuration.
            StanPrzygotowaniaListuDoZapisu jkp = new StanPrzygotowaniaListuDoZapisu(new DaneUzytkownika() { Login = "jkowalski", Imie = "Jan", Nazwisko = "Kowalski" }, DateTime.Now, MetodaEksportuEnum.Brak, "123123123123");
            Ustawienia.ZaawansowanyzapisWPolach2 = UstawieniaZapisywania2(Ustawienia.ZaawansowanyzapisWPolach2, _subiekt, jkp);
        }


        #endregion

        #region METHODS

        /// <summary>
        /// Metoda sprawdza czy dane do zapisu są poprawne przed zapisem ustawień
        /// </summary>
        /// <returns>Logiczna wartość powodzenia</returns>
        public override bool PrzedZapisem()
        {
            //1) jeżeli została wskazana ścieżka zapisu etykiet to musi istnieć 
            if (Ustawienia.CzyZapisEtykiety)
            {
                if (System.String.IsNullOrWhiteSpace(Ustawienia.ZapisEtykiety.KatalogZapisu))
                {
                    _messageService.ShowError("Przy włączonym zapisie etykiet należy podać ścieżkę do katalogu gdzie mają być zapisywane.");
                    return false;
                }

                // Directory.Exists returns false both for a missing folder and for a path that
                // cannot be accessed, so both give the same message.
                if (!System.IO.Directory.Exists(Ustawienia.ZapisEtykiety.KatalogZapisu))
                {
                    _messageService.ShowError("Podana ścieżka zapisu etykiet nie istnieje.");
                    return false;
                }

                if (!Ustawienia.ZapisEtykiety.CzyPodanePrzynajmniejJednoPole())
                {
                    _messageService.ShowError("Należy wybrać przynajmniej jedno pole wstawiane do nazwy pliku z zapisywaną etykietą.");
                    return false;
                }
            }

            // Settings are saved only after validation passes. The result of the profile update
            // becomes the return value, so a failed write also stops the save.
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektNexoPoEksporcie, Serializacja.SerializeObjectToString(Ustawienia));
        }
        #endregion




    }
}
