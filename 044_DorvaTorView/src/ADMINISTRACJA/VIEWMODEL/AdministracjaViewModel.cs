/*
 * Backs the administration panel: licences, demo registration, users and groups, dictionaries,
 * stored settings, keyboard shortcuts, database backups and assorted preferences. Most state lives
 * in the AdminPrefs singleton and in the Historia object given to the constructor. The view model
 * copies data from them into observable collections for binding and writes changes back, usually
 * followed by AdminPrefs.Instance.Zapisz(). Every command property builds a new RelayCommand each
 * time it is read, and setters raise PropertyChanged for the commands that depend on them, so
 * bound controls fetch a fresh command and re-query CanExecute. Most add and edit commands run a
 * modal dialog in a loop that reopens it until the save succeeds or the user cancels.
 */
using DevExpress.Xpf.Core;
using Microsoft.Win32;
using DorvaTor.Model.ADMINISTRACJA;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.MODULY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.SLOWNIKI.INTERFEJSY;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.ADMINISTRACJA.MODEL;
using DorvaTor.View.ADMINISTRACJA.VIEW;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.COMMON.KONWERTERY;
using DorvaTor.View.HISTORIA;
using DorvaTor.View.HISTORIA.VIEW;
using DorvaTor.View.PRZEWOZNIK.COMON.VIEW;
using DorvaTor.View.SLOWNIKI.VIEW;
using DorvaTor.View.SLOWNIKI.VIEWMODEL;
using DorvaTor.View.UPRAWNIENIA.VIEW;
using DorvaTor.View.UPRAWNIENIA.VIEWMODEL;
using DorvaTor.View.USTAWIENIA;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.ADMINISTRACJA.VIEWMODEL
{
	/// <summary>
	/// The parameterised constructor is the one that wires _historia and the services. The commands
	/// that use them dereference these fields directly.
	/// </summary>
	public class AdministracjaViewModel : PanelBaseViewModel
    {
        #region zmienne

        /// <summary>
        /// Database gateway for users, groups, dictionaries, settings, shortcuts and backups.
        /// KonfiguracjaPolaczeniaExecute replaces it with a new instance built from the re-read
        /// connection configuration.
        /// </summary>
        private Historia _historia = null;
        private string _nazwaWersjaProgramu;
        /// <summary>
        /// Used to open non-modal or service-managed windows, such as the dictionary-exclusion
        /// editor and the settings editor.
        /// </summary>
        private IWindowService _windowService = null;
        private IMessageBoxService _messageService = null;
        /// <summary>
        /// May arrive null from the constructor. In that case WlaczMetodyDlaZrodelExecute loads it
        /// from file the first time it is needed and keeps it for later calls.
        /// </summary>
        private DorvaTor.Model.COMON.KonfiguracjaMetod _metodyKonfiguracjaMetod = null;
        /// <summary>
        /// File-based settings store used to load and save the method configuration and to refresh
        /// the logger configuration.
        /// </summary>
        private DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych _bazaUstawienPlikowych = null;

        private bool _czyDostepneDemo;
        private string _wprowadzonyKluczLicencyjny;
        private string _wprowadzonyKluczLicencyjnyInformacje;
        private ObservableCollection<Licencja> _zapisaneLicencje;
        private Licencja _wybranaZapisanaLicencja;
        private string _podsumowanieWybranejLicencji;
        private ObservableCollection<string> _listaSkorek;
        private string _nazwaProgramu;
        private string _wersjaProgramu;
        /// <summary>
        /// Holds default(DateTime) until a licence with a release date is found in the constructor.
        /// </summary>
        private DateTime _dataPublikacji;
        private bool _czyJestPolaczenieZHistoria;
        private FiltryAplikacji _filtry;
        private ObservableCollection<UprawnieniaUzytkownika> _uzytkownicyZGrupami;
        private UprawnieniaUzytkownika _wybranyUzytkownik;
        private ObservableCollection<Grupa> _dostepneGrupy;
        private Grupa _wybranaGrupa;
        private ObservableCollection<Funkcja> _funkcjeGrupy;
        private DaneRejestrowe _demo;
        private bool _zarejestrowaneDemo;
        private ObservableCollection<string> _sposobyZapisuKopiiEtykiety;
        private ObservableCollection<Slownik> _wyswietloneSlowniki;
        private Slownik _wybranySlownik;
        private ObservableCollection<PrzypisanySkrotKlawiszowy> _dostepneSkrotyKlawiszowe;
        private PrzypisanySkrotKlawiszowy _wybranySkrotKlawiszowy;
        private ObservableCollection<DorvaTor.ModelSTD.USTAWIENIA.Ustawienie> _wyswietloneUstawienia;
        private ObservableCollection<DorvaTor.ModelSTD.USTAWIENIA.Ustawienie> _wybraneUstawienia;
        private DorvaTor.ModelSTD.USTAWIENIA.Ustawienie _wybraneUstawienie;
        private ObservableCollection<DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia> _dostepneRodzajeUstawien;
        /// <summary>
        /// Starts at the enum's default value until the view picks a kind. It is used by
        /// WczytajUstawienieZPlikuExecute when no existing settings row is involved.
        /// </summary>
        private DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia _wybranyRodzajUstawieniaDoWczytaniaZPliku;

        #endregion

        #region konstruktory i inne

        /// <summary>
        /// Only runs Inicjalizacja. _historia, Filtry and the services stay null, and ListaSkorek,
        /// WybraneUstawienia and DostepneRodzajeUstawien are not set on this path.
        /// </summary>
        public AdministracjaViewModel()
        {
            Inicjalizacja();
        }

        public AdministracjaViewModel(Historia historia, FiltryAplikacji filtry, string nazwaWersjaProgramu,
            IWindowService windowService, IMessageBoxService messageService,
            DorvaTor.Model.COMON.KonfiguracjaMetod metodyKonfiguracjaMetod,
            DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            // Runs before the assignments below so that the collections bound by the view exist
            // from the start. It also derives the demo flags from AdminPrefs.Instance.
            Inicjalizacja();

            _nazwaWersjaProgramu = nazwaWersjaProgramu;
            _historia = historia;

            // historia is dereferenced here, so a null argument throws. The flag gates the user,
            // group, backup and dictionary commands through their CanExecute methods.
            CzyJestPolaczenieZHistoria = _historia.CzyPolaczeniePrawidlowe;
            
            Filtry = filtry;

            _windowService = windowService;
            _messageService = messageService;
            _metodyKonfiguracjaMetod = metodyKonfiguracjaMetod;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            
            //licencja PP
            if (AdminPrefs.Instance.LicencjaDorvaTor != null)
            {
                WypiszNazwyProgramu(AdminPrefs.Instance.LicencjaDorvaTor);
            }
            //licencja S2S
            if (AdminPrefs.Instance.LicencjaS2Sgt != null)
            {
                WypiszNazwyProgramu(AdminPrefs.Instance.LicencjaS2Sgt);
            }
            //licencja Subiekt
            if (AdminPrefs.Instance.LicencjaSubiektGtMagazyn != null)
            {
                WypiszNazwyProgramu(AdminPrefs.Instance.LicencjaSubiektGtMagazyn);
            }
            //licencja Subiekt nexo
            if (AdminPrefs.Instance.LicencjaSubiektNexoMagazyn != null)
            {
                WypiszNazwyProgramu(AdminPrefs.Instance.LicencjaSubiektNexoMagazyn);
            }
            //licencja Allegro
            if (AdminPrefs.Instance.LicencjaAllegro != null)
            {
                WypiszNazwyProgramu(AdminPrefs.Instance.LicencjaAllegro);
            }
            
            
            //wypiszemy dostepne skorki
            string[] s = Enum.GetNames(typeof(RodzajSkorki));
            ListaSkorek = new ObservableCollection<string>(s);

            // Created empty rather than left null, so ZapiszUstawienieDoPlikuExecute can call Any
            // on it without a null check.
            WybraneUstawienia = new ObservableCollection<DorvaTor.ModelSTD.USTAWIENIA.Ustawienie>();
            DostepneRodzajeUstawien = EnumExtension.GetObservableCollection<DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia>();

            // Runs last, after the program data above is in place, to fill the saved-licence list
            // shown in the panel.
            ZbierzLicencje();
        }

        /// <summary>
        /// Wpisuje nazwę programu, wersje i datę publikacji
        /// </summary>
        /// <param name="licencja">Licencja</param>
        private void WypiszNazwyProgramu(Licencja licencja)
        {
            // Null-conditional fallbacks give an empty name and version and DateTime.MaxValue for
            // a null licence. Each private setter raises notifications for the licence and demo
            // commands that read these values.
            NazwaProgramu = licencja?.Aplikacja ?? string.Empty;
            WersjaProgramu = licencja?.Wersja ?? string.Empty;
            DataPublikacji = licencja?.DataWydania ?? DateTime.MaxValue;
        }

        /// <summary>
        /// Creates empty collections so bindings never see null before the first load command runs.
        /// It also derives two flags from AdminPrefs: a positive IdDemo marks the demo as
        /// registered, and a stored key that is null, empty or whitespace makes demo registration
        /// available. Neither flag is set to false here, so both rely on the field defaults.
        /// </summary>
        private void Inicjalizacja()
        {
            UzytkownicyZGrupami = new ObservableCollection<UprawnieniaUzytkownika>();
            DostepneGrupy = new ObservableCollection<Grupa>();
            FunkcjeGrupy = new ObservableCollection<Funkcja>();
            Demo = new DaneRejestrowe();
            if (AdminPrefs.Instance.IdDemo > 0)
            {
                ZarejestrowaneDemo = true;
            }
            SposobyZapisuKopiiEtykiety = new ObservableCollection<string>(SposobZapisuEtykietyDoStringKonwerter.GetLista());
            WyswietloneSlowniki = new ObservableCollection<Slownik>();
            WyswietloneUstawienia = new ObservableCollection<DorvaTor.ModelSTD.USTAWIENIA.Ustawienie>();

            DostepneSkrotyKlawiszowe = new ObservableCollection<PrzypisanySkrotKlawiszowy>();

            if (string.IsNullOrWhiteSpace(AdminPrefs.Instance.KluczLicencyjny))
            {
                CzyDostepneDemo = true;
            }

        }

        #endregion

        #region zmienne i wlasciwosci

        /// <summary>
        /// Set to true only in Inicjalizacja, when no key is stored. Nothing in this class sets it
        /// back.
        /// </summary>
        public bool CzyDostepneDemo
        {
            get => _czyDostepneDemo;
            set
            {
                if (_czyDostepneDemo == value)
                    return;
                _czyDostepneDemo = value;
                OnPropertyChanged(nameof(CzyDostepneDemo));
            }
        }

        /// <summary>
        /// The ordinal string.Equals check treats null and empty as different values.
        /// WeryfikujKluczDorvaTor is also notified, so the verify button fetches a fresh command
        /// whenever the typed key changes.
        /// </summary>
        public string WprowadzonyKluczLicencyjny
        {
            get => _wprowadzonyKluczLicencyjny; 
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (string.Equals(_wprowadzonyKluczLicencyjny, value))
                    return;

                _wprowadzonyKluczLicencyjny = value;
                OnPropertyChanged(nameof(WeryfikujKluczDorvaTor));
                OnPropertyChanged(nameof(WprowadzonyKluczLicencyjny));
            }
        }

        /// <summary>
        /// Receives the text from Licencja.GetPodsumowanie for the typed key. It is written twice
        /// in each verification, before and after WeryfikujLicencje.
        /// </summary>
        public string WprowadzonyKluczLicencyjnyInformacje
        {
            get => _wprowadzonyKluczLicencyjnyInformacje;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (string.Equals(_wprowadzonyKluczLicencyjnyInformacje, value))
                    return;

                _wprowadzonyKluczLicencyjnyInformacje = value;
                OnPropertyChanged(nameof(WprowadzonyKluczLicencyjnyInformacje));
            }
        }

        /// <summary>
        /// Replaced as a whole by ZbierzLicencje. Equals is reference equality for the collection,
        /// so each rebuild notifies the list and the dependent commands. UsunWybranaLicencjeExecute
        /// removes items through the collection itself, not through this setter.
        /// </summary>
        public ObservableCollection<Licencja> ZapisaneLicencje
        {
            get => _zapisaneLicencje;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (Equals(_zapisaneLicencje, value))
                    return;

                _zapisaneLicencje = value;
                OnPropertyChanged(nameof(WeryfikujKluczDorvaTor));
                OnPropertyChanged(nameof(UsunWybranaLicencje));
                OnPropertyChanged(nameof(ZapisaneLicencje));
            }
        }

        /// <summary>
        /// CanExecute of the verify, delete and summary commands requires this to be non-null,
        /// which is why all three are re-notified on every change.
        /// </summary>
        public Licencja WybranaZapisanaLicencja
        {
            get => _wybranaZapisanaLicencja;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (Equals(_wybranaZapisanaLicencja, value))
                    return;

                _wybranaZapisanaLicencja = value;
                OnPropertyChanged(nameof(WeryfikujWybranaLicencje));
                OnPropertyChanged(nameof(UsunWybranaLicencje));
                OnPropertyChanged(nameof(WyswietlPodsumowanieLicencji));
                OnPropertyChanged(nameof(WybranaZapisanaLicencja));
            }
        }

        public string PodsumowanieWybranejLicencji
        {
            get => _podsumowanieWybranejLicencji;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (string.Equals(_podsumowanieWybranejLicencji, value))
                    return;

                _podsumowanieWybranejLicencji = value;
                OnPropertyChanged(nameof(PodsumowanieWybranejLicencji));
            }
        }

        /// <summary>
        /// Filled once in the parameterised constructor from the RodzajSkorki names. The chosen
        /// skin itself is read from AdminPrefs.Skorka by PrzeladujSkorkeExecute.
        /// </summary>
        public ObservableCollection<string> ListaSkorek
        {
            get => _listaSkorek;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (Equals(_listaSkorek, value))
                    return;

                _listaSkorek = value;
                OnPropertyChanged(nameof(ListaSkorek));
            }
        }

        /// <summary>
        /// Only WypiszNazwyProgramu writes these three properties. Their values go into new
        /// Licencja objects, the empty replacement licences and demo registration, so each change
        /// re-notifies those commands.
        /// </summary>
        public string NazwaProgramu
        {
            get => _nazwaProgramu;
            private set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (string.Equals(_nazwaProgramu, value))
                    return;

                _nazwaProgramu = value;
                OnPropertyChanged(nameof(WeryfikujKluczDorvaTor));
                OnPropertyChanged(nameof(UsunWybranaLicencje));
                OnPropertyChanged(nameof(RejestrujDemo));
                OnPropertyChanged(nameof(WyrejestrujDemo));
                OnPropertyChanged(nameof(NazwaProgramu));
            }
        }

        public string WersjaProgramu
        {
            get => _wersjaProgramu;
            private set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (string.Equals(_wersjaProgramu, value))
                    return;

                _wersjaProgramu = value;
                OnPropertyChanged(nameof(WeryfikujKluczDorvaTor));
                OnPropertyChanged(nameof(UsunWybranaLicencje));
                OnPropertyChanged(nameof(RejestrujDemo));
                OnPropertyChanged(nameof(WyrejestrujDemo));
                OnPropertyChanged(nameof(WersjaProgramu));
            }
        }

        /// <summary>
        /// DateTime.Equals compares ticks, so only an exact change of the date raises the
        /// notifications.
        /// </summary>
        public DateTime DataPublikacji
        {
            get => _dataPublikacji;
            private set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (DateTime.Equals(_dataPublikacji, value))
                    return;

                _dataPublikacji = value;
                OnPropertyChanged(nameof(WeryfikujKluczDorvaTor));
                OnPropertyChanged(nameof(UsunWybranaLicencje));
                OnPropertyChanged(nameof(RejestrujDemo));
                OnPropertyChanged(nameof(WyrejestrujDemo));
                OnPropertyChanged(nameof(DataPublikacji));
            }
        }

        /// <summary>
        /// Set once from Historia.CzyPolaczeniePrawidlowe in the constructor. Every command whose
        /// CanExecute reads this flag is re-notified here, so their buttons enable or disable
        /// together with it.
        /// </summary>
        public bool CzyJestPolaczenieZHistoria
        {
            get => _czyJestPolaczenieZHistoria;
            set
            {
                if (_czyJestPolaczenieZHistoria == value)
                    return;
                _czyJestPolaczenieZHistoria = value;
                OnPropertyChanged(nameof(PobierzUzytkownikow));
                OnPropertyChanged(nameof(DodajUzytkownika));
                OnPropertyChanged(nameof(EdytujUzytkownika));
                OnPropertyChanged(nameof(UsunUzytkownika));
                OnPropertyChanged(nameof(EdytujGrupyUzytkownika));

                OnPropertyChanged(nameof(PobierzGrupy));
                OnPropertyChanged(nameof(PokazFunkcjeGrupy));
                OnPropertyChanged(nameof(UsunGrupe));
                OnPropertyChanged(nameof(DodajGrupe));
                OnPropertyChanged(nameof(EdytujGrupe));

                OnPropertyChanged(nameof(BackupBazyHistoriiLokalnie));
                
                OnPropertyChanged(nameof(BackupBazyHistoriiNaSerwerze));

                OnPropertyChanged(nameof(PobierzSlowniki));
                OnPropertyChanged(nameof(EdytujSlownik));

                OnPropertyChanged(nameof(CzyJestPolaczenieZHistoria));
            } 
        }
        
        /// <summary>
        /// Application filters handed in by the constructor and exposed for binding.
        /// </summary>
        public FiltryAplikacji Filtry
        {
            get => _filtry;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if(Equals(_filtry, value))
                    return;

                _filtry = value;
                OnPropertyChanged(nameof(Filtry));
            }
        }

        #region uzytkownicy i grupy

        /// <summary>
        /// Uzytkownik wraz z zaleznymi obiektami UpawnieniaUzytkownika
        /// </summary>
        public ObservableCollection<UprawnieniaUzytkownika> UzytkownicyZGrupami
        {
            // PobierzUzytkownikowExecute replaces this collection. DodajUzytkownikaExecute adds to
            // the existing instance instead, which relies on ObservableCollection's own change
            // events.
            get => _uzytkownicyZGrupami;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if(Equals(_uzytkownicyZGrupami, value))
                    return;

                _uzytkownicyZGrupami = value;
                OnPropertyChanged(nameof(PobierzUzytkownikow));
                OnPropertyChanged(nameof(DodajUzytkownika));
                OnPropertyChanged(nameof(UzytkownicyZGrupami));
            }
        }
        /// <summary>
        /// The edit, delete and group-edit commands dereference this without a null check of their
        /// own, so they rely on their CanExecute being false while it is null.
        /// </summary>
        public UprawnieniaUzytkownika WybranyUzytkownik
        {
            get => _wybranyUzytkownik;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (Equals(_wybranyUzytkownik, value))
                    return;

                _wybranyUzytkownik = value;
                OnPropertyChanged(nameof(EdytujUzytkownika));
                OnPropertyChanged(nameof(UsunUzytkownika));
                OnPropertyChanged(nameof(EdytujGrupyUzytkownika));
                OnPropertyChanged(nameof(WybranyUzytkownik));
            }
        }

        /// <summary>
        /// Replaced by PobierzGrupyExecute. UsunGrupeExecute removes from it in place.
        /// </summary>
        public ObservableCollection<Grupa> DostepneGrupy
        {
            get => _dostepneGrupy;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (Equals(_dostepneGrupy, value))
                    return;

                _dostepneGrupy = value;
                OnPropertyChanged(nameof(UsunGrupe));
                OnPropertyChanged(nameof(DostepneGrupy));
            }
        }
        /// <summary>
        /// The selection drives the function preview, delete and edit commands, and each of them
        /// requires a non-null group.
        /// </summary>
        public Grupa WybranaGrupa
        {
            get => _wybranaGrupa;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (Equals(_wybranaGrupa, value))
                    return;

                _wybranaGrupa = value;
                OnPropertyChanged(nameof(PokazFunkcjeGrupy));
                OnPropertyChanged(nameof(UsunGrupe));
                OnPropertyChanged(nameof(EdytujGrupe));
                OnPropertyChanged(nameof(WybranaGrupa));
            }
        }

        /// <summary>
        /// Holds the functions of one group, loaded on request by PokazFunkcjeGrupyExecute rather
        /// than on selection change. Emptied after a group is deleted.
        /// </summary>
        public ObservableCollection<Funkcja> FunkcjeGrupy
        {
            get => _funkcjeGrupy;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (Equals(_funkcjeGrupy, value))
                    return;

                _funkcjeGrupy = value;
                OnPropertyChanged(nameof(FunkcjeGrupy));
            }
        }
        #endregion

        #region inne
        /// <summary>
        /// Registration data entered in the demo form and passed as a whole to
        /// WersjaDemo.Rejestruj.
        /// </summary>
        public DaneRejestrowe Demo
        {
            get => _demo;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (Equals(_demo, value))
                    return;

                _demo = value;
                OnPropertyChanged(nameof(RejestrujDemo));
                OnPropertyChanged(nameof(Demo));
            } 
        }

        /// <summary>
        /// True from a positive IdDemo at startup, then updated by the register and unregister
        /// commands. It alone decides whether WyrejestrujDemo can run.
        /// </summary>
        public bool ZarejestrowaneDemo
        {
            get => _zarejestrowaneDemo;
            set
            {
                if(_zarejestrowaneDemo == value)
                    return;

                _zarejestrowaneDemo = value;
                OnPropertyChanged(nameof(RejestrujDemo));
                OnPropertyChanged(nameof(WyrejestrujDemo));
                OnPropertyChanged(nameof(ZarejestrowaneDemo));
            }
        }

        public ObservableCollection<string> SposobyZapisuKopiiEtykiety
        {
            get => _sposobyZapisuKopiiEtykiety;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (Equals(_sposobyZapisuKopiiEtykiety, value))
                    return;

                _sposobyZapisuKopiiEtykiety = value;
                OnPropertyChanged(nameof(SposobyZapisuKopiiEtykiety));
            }
        }

        /// <summary>
        /// Replaced by PobierzSlownikiExecute with the dictionaries read from the database.
        /// </summary>
        public ObservableCollection<Slownik> WyswietloneSlowniki
        {
            get => _wyswietloneSlowniki;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (Equals(_wyswietloneSlowniki, value))
                    return;

                _wyswietloneSlowniki = value;
                OnPropertyChanged(nameof(WyswietloneSlowniki));
            }
        }

        /// <summary>
        /// The preview and edit commands pick their view by this dictionary's ID and need it
        /// non-null.
        /// </summary>
        public Slownik WybranySlownik
        {
            get => _wybranySlownik;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (Equals(_wybranySlownik, value))
                    return;

                _wybranySlownik = value;
                OnPropertyChanged(nameof(PodgladSlownika));
                OnPropertyChanged(nameof(EdytujSlownik));
                OnPropertyChanged(nameof(WybranySlownik));
            }
        }

        /// <summary>
        /// Replaced by OdczytajZapisaneSkroty after every load and save, so the grid shows what was
        /// last stored.
        /// </summary>
        public ObservableCollection<PrzypisanySkrotKlawiszowy> DostepneSkrotyKlawiszowe
        {
            get => _dostepneSkrotyKlawiszowe;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (Equals(_dostepneSkrotyKlawiszowe, value))
                    return;

                _dostepneSkrotyKlawiszowe = value;
                OnPropertyChanged(nameof(ZapiszSkrotKlawiaturowy));
                OnPropertyChanged(nameof(DostepneSkrotyKlawiszowe));
            }
        }
        /// <summary>
        /// CanExecute of the clear command requires a selection. The save command accepts none and
        /// shows a message instead.
        /// </summary>
        public PrzypisanySkrotKlawiszowy WybranySkrotKlawiszowy
        {
            get => _wybranySkrotKlawiszowy;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (Equals(_wybranySkrotKlawiszowy, value))
                    return;

                _wybranySkrotKlawiszowy = value;
                OnPropertyChanged(nameof(ZapiszSkrotKlawiaturowy));
                OnPropertyChanged(nameof(WyczyscSkrotKlawiaturowy));
                OnPropertyChanged(nameof(WybranySkrotKlawiszowy));
            }
        }

        #endregion

        #region Ustawienia

        /// <summary>
        /// Replaced by PobierzUstawieniaExecute. UsunUstawienieExecute removes single rows from it.
        /// </summary>
        public ObservableCollection<DorvaTor.ModelSTD.USTAWIENIA.Ustawienie> WyswietloneUstawienia
        {
            get => _wyswietloneUstawienia;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (Equals(_wyswietloneUstawienia, value))
                    return;

                _wyswietloneUstawienia = value;
                OnPropertyChanged(nameof(UsunUstawienie));
                OnPropertyChanged(nameof(WyswietloneUstawienia));
            }
        }

        /// <summary>
        /// Multi-selection in the settings grid, kept alongside the single WybraneUstawienie. Its
        /// count decides whether delete is allowed and which save path
        /// ZapiszUstawienieDoPlikuExecute takes.
        /// </summary>
        public ObservableCollection<DorvaTor.ModelSTD.USTAWIENIA.Ustawienie> WybraneUstawienia
        {
            get => _wybraneUstawienia;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (Equals(_wybraneUstawienia, value))
                    return;

                _wybraneUstawienia = value;
                OnPropertyChanged(nameof(UsunUstawienie));
                OnPropertyChanged(nameof(ZapiszUstawienieDoPliku));
                OnPropertyChanged(nameof(WybraneUstawienia));
            }
        }
        /// <summary>
        /// Current row of the settings grid. Its Rodzaj and Wartosc are what the edit, delete,
        /// export and import commands act on.
        /// </summary>
        public DorvaTor.ModelSTD.USTAWIENIA.Ustawienie WybraneUstawienie
        {
            get => _wybraneUstawienie;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (Equals(_wybraneUstawienie, value))
                    return;

                _wybraneUstawienie = value;
                OnPropertyChanged(nameof(Edytujustawienie));
                OnPropertyChanged(nameof(UsunUstawienie));
                OnPropertyChanged(nameof(ZapiszUstawienieDoPliku));
                OnPropertyChanged(nameof(ImportUstawieniaZPliku));
                OnPropertyChanged(nameof(WybraneUstawienie));
            }
        }

        /// <summary>
        /// Filled once in the constructor with every RodzajUstawienia value, for choosing the kind
        /// of a file to import.
        /// </summary>
        public ObservableCollection<DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia> DostepneRodzajeUstawien
        {
            get => _dostepneRodzajeUstawien;
            set
            {
                //nie robi update jesli wartosc nie zmienila sie
                if (Equals(_dostepneRodzajeUstawien, value))
                    return;

                _dostepneRodzajeUstawien = value;
                OnPropertyChanged(nameof(DostepneRodzajeUstawien));
            }
        }

        /// <summary>
        /// The kind under which WczytajUstawienieZPlikuExecute stores the contents of a chosen
        /// file.
        /// </summary>
        public DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia WybranyRodzajUstawieniaDoWczytaniaZPliku
        {
            get => _wybranyRodzajUstawieniaDoWczytaniaZPliku;
            set
            {
                if(_wybranyRodzajUstawieniaDoWczytaniaZPliku == value)
                    return;

                _wybranyRodzajUstawieniaDoWczytaniaZPliku = value;
                OnPropertyChanged(nameof(WczytajUstawienieZPliku));
                OnPropertyChanged(nameof(WybranyRodzajUstawieniaDoWczytaniaZPliku));
            }
        }

        #endregion

        #endregion

        #region command
        /// <summary>
        /// Like every command here, a new RelayCommand is built on each read. Raising
        /// PropertyChanged with a command's name makes bindings fetch a new instance and query its
        /// CanExecute again.
        /// </summary>
        public ICommand WeryfikujKluczDorvaTor => new RelayCommand(WeryfikujKluczDorvaTorExecute, CanWeryfikujKluczDorvaTorExecute);

        public bool CanWeryfikujKluczDorvaTorExecute() => true;

        /// <summary>
        /// Builds a licence from the typed key and the current program name, version and release
        /// date, then verifies it. Only an active licence is stored through
        /// AdminPrefs.ZapiszLicencje; after that the input is cleared and the saved list is rebuilt
        /// from the prefs. An inactive key is stored nowhere and a message box reports it.
        /// </summary>
        public void WeryfikujKluczDorvaTorExecute()
        {
            Licencja l = new Licencja(WprowadzonyKluczLicencyjny, NazwaProgramu, WersjaProgramu, DataPublikacji);
            WprowadzonyKluczLicencyjnyInformacje = l.GetPodsumowanie();
            l.WeryfikujLicencje();
            WprowadzonyKluczLicencyjnyInformacje = l.GetPodsumowanie();
            if (l.CzyAktywna)
            {
                AdminPrefs.Instance.ZapiszLicencje(l);
                WprowadzonyKluczLicencyjny = string.Empty;
                ZbierzLicencje();
            }
            else
            {
                _messageService.Show($"Klucz nie jest aktywny - nie został zapisany", "Weryfikacja klucza",
                    MessageBoxButton.OK, MessageBoxImage.Hand);
            }

        }

        /// <summary>
        /// Passes a web address to Process.Start, which opens it with the system's default handler.
        /// </summary>
        public ICommand ZamowNowaLicencje => new RelayCommand(() =>
        {
            Process.Start("https://www.licencje.example/");
        }, () => true);

        /// <summary>
        /// Rebuilds the saved-licence list from the seven licence slots in AdminPrefs, in a fixed
        /// order, skipping null slots. The new collection is assigned first, so the setter notifies
        /// once, and each Add then raises a collection event. Empty licences written by
        /// UsunWybranaLicencjeExecute are not null, so they appear here on the next rebuild.
        /// </summary>
        private void ZbierzLicencje()
        {
            ZapisaneLicencje = new ObservableCollection<Licencja>();
            if (AdminPrefs.Instance.LicencjaDorvaTor != null)
                ZapisaneLicencje.Add(AdminPrefs.Instance.LicencjaDorvaTor);
            if (AdminPrefs.Instance.LicencjaProsteZlecenia != null)
                ZapisaneLicencje.Add(AdminPrefs.Instance.LicencjaProsteZlecenia);
            if (AdminPrefs.Instance.LicencjaS2Sgt != null)
                ZapisaneLicencje.Add(AdminPrefs.Instance.LicencjaS2Sgt);
            if (AdminPrefs.Instance.LicencjaSubiektGtMagazyn != null)
                ZapisaneLicencje.Add(AdminPrefs.Instance.LicencjaSubiektGtMagazyn);
            if (AdminPrefs.Instance.LicencjaSubiektNexoMagazyn != null)
                ZapisaneLicencje.Add(AdminPrefs.Instance.LicencjaSubiektNexoMagazyn);
            if (AdminPrefs.Instance.LicencjaAllegro != null)
                ZapisaneLicencje.Add(AdminPrefs.Instance.LicencjaAllegro);
            if (AdminPrefs.Instance.LicencjaSuperAdmin != null)
                ZapisaneLicencje.Add(AdminPrefs.Instance.LicencjaSuperAdmin);
        }

        public ICommand WeryfikujWybranaLicencje => new RelayCommand(WeryfikujWybranaLicencjeExecute, CanWeryfikujWybranaLicencjeExecute);

        public bool CanWeryfikujWybranaLicencjeExecute() => WybranaZapisanaLicencja != null;

        /// <summary>
        /// Re-verifies the selected saved licence in place, refreshes the summary text and persists
        /// the result whether the licence is now active or not.
        /// </summary>
        public void WeryfikujWybranaLicencjeExecute()
        {
            if (WybranaZapisanaLicencja != null)
            {
                WybranaZapisanaLicencja.WeryfikujLicencje();
                PodsumowanieWybranejLicencji = WybranaZapisanaLicencja.GetPodsumowanie();
                AdminPrefs.Instance.ZapiszLicencje(WybranaZapisanaLicencja);
            }
        }

        public ICommand UsunWybranaLicencje => new RelayCommand(UsunWybranaLicencjeExecute, CanUsunWybranaLicencjeExecute);

        public bool CanUsunWybranaLicencjeExecute() => WybranaZapisanaLicencja != null;

        /// <summary>
        /// Maps the licence's product family to its key slot and licence slot in AdminPrefs. The
        /// key is blanked and the licence replaced with an empty one built from the current program
        /// data; the super-admin slot is the exception and is set to null. An unknown family throws
        /// KomunikatException before anything is saved. After Zapisz the item is removed from the
        /// displayed list directly, not through ZbierzLicencje.
        /// </summary>
        public void UsunWybranaLicencjeExecute()
        {
            if (WybranaZapisanaLicencja != null)
            {
                if (WybranaZapisanaLicencja .Produkt == RodzinaProduktu.DorvaTor)
                {
                    AdminPrefs.Instance.KluczLicencyjny = string.Empty;
                    AdminPrefs.Instance.LicencjaDorvaTor = LicencjaFactory.GetPusta(RodzinaProduktu.DorvaTor, NazwaProgramu, WersjaProgramu, DataPublikacji);
                }
                else if (WybranaZapisanaLicencja .Produkt == RodzinaProduktu.S2Sgt)
                {
                    AdminPrefs.Instance.KluczLicencyjnyS2Sgt = string.Empty;
                    AdminPrefs.Instance.LicencjaS2Sgt = LicencjaFactory.GetPusta(RodzinaProduktu.S2Sgt, NazwaProgramu, WersjaProgramu, DataPublikacji);
                }
                else if (WybranaZapisanaLicencja .Produkt == RodzinaProduktu.SubiektGtMagazyn)
                {
                    AdminPrefs.Instance.KluczLicencyjnyMagazyn = string.Empty;
                    AdminPrefs.Instance.LicencjaSubiektGtMagazyn = LicencjaFactory.GetPusta(RodzinaProduktu.SubiektGtMagazyn, NazwaProgramu, WersjaProgramu, DataPublikacji);
                }
                else if (WybranaZapisanaLicencja .Produkt == RodzinaProduktu.SubiektNexoMagazyn)
                {
                    AdminPrefs.Instance.KluczLicencyjnySubiektNexoMagazyn = string.Empty;
                    AdminPrefs.Instance.LicencjaSubiektNexoMagazyn = LicencjaFactory.GetPusta(RodzinaProduktu.SubiektNexoMagazyn, NazwaProgramu, WersjaProgramu, DataPublikacji);
                }
                else if (WybranaZapisanaLicencja .Produkt == RodzinaProduktu.Allegro)
                {
                    AdminPrefs.Instance.KluczLicencyjnyAllegro = string.Empty;
                    AdminPrefs.Instance.LicencjaAllegro = LicencjaFactory.GetPusta(RodzinaProduktu.Allegro, NazwaProgramu, WersjaProgramu, DataPublikacji);
                }
                else if (WybranaZapisanaLicencja .Produkt == RodzinaProduktu.SuperAdmin)
                {
                    AdminPrefs.Instance.KluczLicencyjnySuperAdmin = string.Empty;
                    AdminPrefs.Instance.LicencjaSuperAdmin = null;
                }
                else
                {
                    throw new KomunikatException($"Brak usuwania licencji dla rodziny produktów: {WybranaZapisanaLicencja.Produkt}");
                }
                // Runs only after one of the known branches has cleared its slots, so prefs are
                // never saved half-changed by the unknown-family case.
                AdminPrefs.Instance.Zapisz();
                ZapisaneLicencje.Remove(WybranaZapisanaLicencja);
            }
        }

        public ICommand WyswietlPodsumowanieLicencji => new RelayCommand(WyswietlPodsumowanieLicencjiExecute, CanWyswietlPodsumowanieLicencjiExecute);

        public bool CanWyswietlPodsumowanieLicencjiExecute() => WybranaZapisanaLicencja != null;

        /// <summary>
        /// Only refreshes the summary text from the licence as it is, without verifying it again.
        /// </summary>
        public void WyswietlPodsumowanieLicencjiExecute()
        {
            if (WybranaZapisanaLicencja != null)
            {
                PodsumowanieWybranejLicencji = WybranaZapisanaLicencja.GetPodsumowanie();
            }
        }

        public ICommand RejestrujDemo => new RelayCommand(RejestrujDemoExecute, CanRejestrujDemoExecute);

        public bool CanRejestrujDemoExecute() => true;

        /// <summary>
        /// Rejestruj's boolean result becomes ZarejestrowaneDemo, which also enables the unregister
        /// command. A successful registration asks for a restart; a failed one shows nothing here.
        /// </summary>
        public void RejestrujDemoExecute()
        {
            ZarejestrowaneDemo = WersjaDemo.Rejestruj(Demo, NazwaProgramu, WersjaProgramu, DataPublikacji);
            if (ZarejestrowaneDemo)
            {
                DXMessageBox.Show("Dziękujemy za rejestrację. Teraz musisz zrestartować program", "Rejestracja", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        public ICommand WyrejestrujDemo => new RelayCommand(WyrejestrujDemoExecute, CanWyrejestrujDemoExecute);

        public bool CanWyrejestrujDemoExecute() => ZarejestrowaneDemo;

        /// <summary>
        /// The flag is cleared only when WyrejestrujDemo reports success, so after a failure the
        /// unregister button stays enabled.
        /// </summary>
        public void WyrejestrujDemoExecute()
        {
            if (WersjaDemo.WyrejestrujDemo(NazwaProgramu, WersjaProgramu, DataPublikacji))
            {
                ZarejestrowaneDemo = false;
            }
        }

        public ICommand WlaczMetodyDlaZrodel => new RelayCommand<object>(WlaczMetodyDlaZrodelExecute, CanWlaczMetodyDlaZrodelExecute);

        public bool CanWlaczMetodyDlaZrodelExecute(object interfejs) => interfejs != null;

        /// <summary>
        /// Prefs are saved first, whatever the parameter. The parameter arrives as an object and is
        /// matched to InterfejsPrzewoznika through its ToString text. Text that does not parse ends
        /// the method there.
        /// </summary>
        public void WlaczMetodyDlaZrodelExecute(object interfejs)
        {
            AdminPrefs.Instance.Zapisz();
            if(Enum.TryParse(interfejs.ToString(), out InterfejsPrzewoznika rodzajMetody))
            {
                // The module counts as switched on when it is among the enabled tabs derived from
                // the current prefs. Only then is the user asked whether to also enable its
                // shipment kinds.
                var lista = MetodaDoModulu.GetWlaczoneZakladki(AdminPrefs.Instance);
                if (lista.Contains(rodzajMetody))
                {
                    if (MessageBoxResult.Yes == _messageService.Show("Czy oprócz włączenia modułu udostępnić rodzaje przesyłek dla poszczególnych modułów?" + Environment.NewLine + "UWAGA! Zrestartuj aplikację, aby zobaczyć zmiany.",
                        "Włączanie", MessageBoxButton.YesNo, MessageBoxImage.Question))
                    {
                        // Loaded from file only on first use when the constructor received null.
                        // Later calls reuse the loaded object.
                        if(_metodyKonfiguracjaMetod == null)
                        {
                            _metodyKonfiguracjaMetod = _bazaUstawienPlikowych.ZPliku<DorvaTor.Model.COMON.KonfiguracjaMetod>("konfiguracja_metod.xml");
                        }
                        // The methods are enabled in the in-memory configuration first and then
                        // written back through the file store, so the file holds the updated
                        // state.
                        MetodaDoModulu.WlaczMetody(rodzajMetody, _metodyKonfiguracjaMetod);
                        _bazaUstawienPlikowych.DoPliku(_metodyKonfiguracjaMetod as DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku);
                    }
                    
                }
            }
        }

        public ICommand PrzeladujSkorke => new RelayCommand(PrzeladujSkorkeExecute, CanPrzeladujSkorkeExecute);

        public bool CanPrzeladujSkorkeExecute() => true;

        /// <summary>
        /// Applies the skin stored in AdminPrefs.Skorka, then saves the prefs.
        /// </summary>
        public void PrzeladujSkorkeExecute()
        {
            DorvaTor.View.COMMON.HELPERS.DXThameHelper.UstawSkorke(DorvaTor.Model.COMON.AdminPrefs.Instance.Skorka);
            DorvaTor.Model.COMON.AdminPrefs.Instance.Zapisz();
        }
        
        public ICommand UstawieniaZapisywaniaDanychListu => new RelayCommand(UstawieniaZapisywaniaDanychListuExecute, () => true);

        /// <summary>
        /// Checks the user's right to edit the file-saving options before the dialog opens.
        /// </summary>
        public void UstawieniaZapisywaniaDanychListuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.HistoriaEdycjaZapisywaniaPlikow);
            ZapisywanieDanychListuUstawieniaViewModel z = new ZapisywanieDanychListuUstawieniaViewModel(_historia);
            _windowService.ShowWindow(z, "Zapis danych listu");

            //przy kazdej zmianie utworzymy nowy intefejs zapisu
            AdminPrefs.Instance.ZapisywarkaDanychListu = DorvaTor.Model.PRZEWOZNIK.COMMON.ZapisywanieDanychListuFactory.GetDlaPP(_historia, _historia);
        }

        public ICommand PrzelaczonoKontroleUzytkownikow => new RelayCommand(PrzelaczonoKontroleUzytkownikowExecute, CanPrzelaczonoKontroleUzytkownikowExecute);

        public bool CanPrzelaczonoKontroleUzytkownikowExecute() => true;

        /// <summary>
        /// Runs after the preference has already been toggled. Turning control on is undone when no
        /// user is both active and an administrator; turning it off passes without any check.
        /// </summary>
        public void PrzelaczonoKontroleUzytkownikowExecute()
        {
            //jesli wlaczaja kontrolowanie uzytkownikow to nie chemy tego zrobic jesli nie ma zadnego administratora
            if (AdminPrefs.Instance.KontrolaUzytkownikow)
            {
                if (_historia.PobierzUzytkownikow().FirstOrDefault(x => x.Audyt.CzyAktywny && x.CzyAdministrator) == null)
                {
                    AdminPrefs.Instance.KontrolaUzytkownikow = false;
                    DXMessageBox.Show("Aby włączyć kontrolę musi być zdefiniowany conajmniej jeden aktywny administrator", "Kontrola użytkowników", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
            }
        }

        public ICommand PobierzUzytkownikow => new RelayCommand(PobierzUzytkownikowExecute, CanPobierzUzytkownikowExecute);

        public bool CanPobierzUzytkownikowExecute() => CzyJestPolaczenieZHistoria;

        /// <summary>
        /// Loads all users, then each user's groups and functions separately, so N users cost 1 +
        /// 2N database calls; for example, 3 users make 7. The collection is assigned before
        /// filling, so the view gets one replacement and then one Add event per user.
        /// </summary>
        public void PobierzUzytkownikowExecute()
        {
            //pobranie uzytkownikow
            List<Uzytkownik> uzytkownicy = _historia.PobierzUzytkownikow();

            UzytkownicyZGrupami = new ObservableCollection<UprawnieniaUzytkownika>();
            foreach (var u in uzytkownicy)
            {
                UprawnieniaUzytkownika up = new UprawnieniaUzytkownika();
                up.DaneUzytkownika = u;
                up.Grupy = _historia.PobierzGrupyUzytkownika(u.ID);
                up.Funkcje = _historia.PobierzFunkcjeUzytkownika(u.ID);
                UzytkownicyZGrupami.Add(up);
            }
        }

        public ICommand DodajUzytkownika => new RelayCommand(DodajUzytkownikaExecute, CanDodajUzytkownikaExecute);

        public bool CanDodajUzytkownikaExecute() => CzyJestPolaczenieZHistoria;

        /// <summary>
        /// Reopens the user dialog until the user cancels or the insert succeeds. After a failed
        /// insert the error is shown and the next dialog starts from the data just entered, because
        /// u is taken from the dialog before the insert. The new row gets only DaneUzytkownika; its
        /// groups and functions are not loaded here.
        /// </summary>
        public void DodajUzytkownikaExecute()
        {
            bool zapisane = false;
            Uzytkownik u = new Uzytkownik();
            do
            {

                UzytkownikViewModel uv = new UzytkownikViewModel(u, _messageService, _historia, _historia, _historia);
                UzytkownikView uw = new UzytkownikView(uv);
                uw.ShowDialog();
                if (uv.CzyZapisane)
                {
                    u = uv.DaneUzytkownika;

                    try
                    {
                        // The ID returned by the database is copied onto the user object before
                        // the user joins the list, so later edits and deletes use the stored ID.
                        u.ID = _historia.DodajUzytkownika(u);
                        zapisane = true;
                        UzytkownicyZGrupami.Add(new UprawnieniaUzytkownika() { DaneUzytkownika = u });
                    }
                    catch (Exception ex)
                    {
                        new BladViev(new BladVievModel(ex)).ShowDialog();
                        zapisane = false;
                    }
                }
                else
                {
                    zapisane = true;
                }

            } while (!zapisane);
        }


        public ICommand EdytujUzytkownika => new RelayCommand(EdytujUzytkownikaExecute, CanEdytujUzytkownikaExecute);

        public bool CanEdytujUzytkownikaExecute() => CzyJestPolaczenieZHistoria && WybranyUzytkownik != null;

        /// <summary>
        /// Edits a clone, so cancelling leaves the selected row's data untouched. A false result
        /// from AktualizujUzytkownika without an exception keeps zapisane false and reopens the
        /// dialog, as does an exception after its error window.
        /// </summary>
        public void EdytujUzytkownikaExecute()
        {
            bool zapisane = false;
            Uzytkownik u = (Uzytkownik)WybranyUzytkownik.DaneUzytkownika.Clone();
            do
            {
                UzytkownikViewModel uv = new UzytkownikViewModel(u, _messageService, _historia, _historia, _historia);
                UzytkownikView uw = new UzytkownikView(uv);
                uw.ShowDialog();
                if (uv.CzyZapisane)
                {
                    u = uv.DaneUzytkownika;

                    try
                    {
                        if (_historia.AktualizujUzytkownika(u))
                        {
                            // The edited object replaces the row's data only after the database
                            // accepts it.
                            WybranyUzytkownik.DaneUzytkownika = u;
                            zapisane = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        new BladViev(new BladVievModel(ex)).ShowDialog();
                        zapisane = false;
                    }
                }
                else
                {
                    zapisane = true;
                }

            } while (!zapisane);
        }

        public ICommand UsunUzytkownika => new RelayCommand(UsunUzytkownikaExecute, CanUsunUzytkownikaExecute);

        public bool CanUsunUzytkownikaExecute() => CzyJestPolaczenieZHistoria && WybranyUzytkownik != null;

        /// <summary>
        /// Asks for confirmation using the login, then calls UsunUzytkownika with the user's ID;
        /// the question speaks of deactivation. The displayed list is left as it is, and
        /// PobierzUzytkownikow shows the new state.
        /// </summary>
        public void UsunUzytkownikaExecute()
        {
            if (MessageBoxResult.Yes ==
                DXMessageBox.Show($"Czy na pewno chcesz dezaktywować użytkownika {WybranyUzytkownik.DaneUzytkownika.Login}?",
                    "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question))
                _historia.UsunUzytkownika(WybranyUzytkownik.DaneUzytkownika.ID, 1);
        }

        public ICommand EdytujGrupyUzytkownika => new RelayCommand(EdytujGrupyUzytkownikaExecute, CanEdytujGrupyUzytkownikaExecute);

        public bool CanEdytujGrupyUzytkownikaExecute() => CzyJestPolaczenieZHistoria && WybranyUzytkownik != null;

        /// <summary>
        /// Fetches all groups and the user's current groups once, before the loop, and passes those
        /// same lists to each dialog. A false update or an exception reopens the dialog.
        /// </summary>
        public void EdytujGrupyUzytkownikaExecute()
        {
            bool zapisane = false;
            Uzytkownik u = (Uzytkownik)WybranyUzytkownik.DaneUzytkownika.Clone();
            List<Grupa> grupyDostepne = _historia.PobierzGrupy();
            List<Grupa> grupyUzytkownika = _historia.PobierzGrupyUzytkownika(u.ID);
            do
            {
                GrupyUzytkownikaViewModel suv = new GrupyUzytkownikaViewModel(u, grupyUzytkownika, grupyDostepne);
                GrupyUzytkownikaView suw = new GrupyUzytkownikaView(suv);
                suw.ShowDialog();
                if (suv.CzyZapisane)
                {
                    List<Grupa> grupyDoZapisania = suv.GrupyUzytkownika.ToList();

                    try
                    {
                        if (_historia.AktualizujGrupyUzytkownika(u.ID, grupyDoZapisania))
                        {
                            // On success the saved list also becomes the row's Grupy, so the grid
                            // matches without a reload.
                            WybranyUzytkownik.Grupy = grupyDoZapisania;
                            zapisane = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        new BladViev(new BladVievModel(ex)).ShowDialog();
                        zapisane = false;
                    }
                }
                else
                {
                    zapisane = true;
                }

            } while (!zapisane);
        }

        public ICommand PobierzGrupy => new RelayCommand(PobierzGrupyExecute, CanPobierzGrupyExecute);

        public bool CanPobierzGrupyExecute() => CzyJestPolaczenieZHistoria;

        /// <summary>
        /// Replacing the collection also re-notifies UsunGrupe through the setter.
        /// </summary>
        public void PobierzGrupyExecute()
        {
            List<Grupa> grupy = _historia.PobierzGrupy();
            DostepneGrupy = new ObservableCollection<Grupa>(grupy);
        }

        public ICommand PokazFunkcjeGrupy => new RelayCommand(PokazFunkcjeGrupyExecute, CanPokazFunkcjeGrupyExecute);

        public bool CanPokazFunkcjeGrupyExecute() => CzyJestPolaczenieZHistoria && WybranaGrupa != null;

        /// <summary>
        /// Loads the selected group's functions only when asked and replaces the previous list.
        /// </summary>
        public void PokazFunkcjeGrupyExecute()
        {
            var lisFunkcji = _historia.PobierzFunkcjeGrupy(WybranaGrupa.ID);
            FunkcjeGrupy = new ObservableCollection<Funkcja>(lisFunkcji);
        }

        public ICommand UsunGrupe => new RelayCommand(UsunGrupeExecute, CanUsunGrupeExecute);

        public bool CanUsunGrupeExecute() => CzyJestPolaczenieZHistoria && WybranaGrupa != null;

        /// <summary>
        /// After a confirmed delete that the database reports as successful, the group leaves the
        /// list and the function view is emptied, so no functions of a deleted group stay on
        /// screen. A false result leaves both unchanged.
        /// </summary>
        public void UsunGrupeExecute()
        {
            if (MessageBoxResult.Yes == DXMessageBox.Show($"Czy na pewno chcesz usunąć grupę {WybranaGrupa.Nazwa}?", "Usuwanie grupy", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                if (_historia.UsunGrupe(WybranaGrupa.ID, 0))
                {
                    DostepneGrupy.Remove(WybranaGrupa);
                    FunkcjeGrupy = new DevExpress.Xpf.Core.LockableCollection<Funkcja>();
                }
            }
        }

        public ICommand DodajGrupe => new RelayCommand(DodajGrupeExecute, CanDodajGrupeExecute);

        public bool CanDodajGrupeExecute() => CzyJestPolaczenieZHistoria;

        public void DodajGrupeExecute()
        {
            //lista k funkcji dostepnych w apliacji
            var wszystkieFunkcje = new WszystkieFunkcje().Get();
            var funkcjeGrupy = new List<Funkcja>();
            //grupa pusta
            Grupa g = new Grupa() { Audyt = new DaneAudytowe(1) };

            // Works like the user loop. Cancel ends it; a failed insert shows the error and
            // reopens the dialog with the same group object and the functions chosen last. The new
            // group gets its ID from DodajGrupe, but DostepneGrupy is not changed here.
            bool zapisane = false;
            do
            {
                GrupaViewModel gv = new GrupaViewModel(g, funkcjeGrupy, wszystkieFunkcje);
                GrupaView gw = new GrupaView(gv);
                gw.ShowDialog();
                if (gv.CzyZapisane)
                {
                    funkcjeGrupy = gv.FunkcjeGrupy.ToList();
                    try
                    {
                        g.ID = _historia.DodajGrupe(g, funkcjeGrupy);
                        zapisane = true;
                    }
                    catch (Exception ex)
                    {
                        new BladViev(new BladVievModel(ex)).ShowDialog();
                        zapisane = false;
                    }
                }
                else
                {
                    zapisane = true;
                }

            } while (!zapisane);
        }

        public ICommand EdytujGrupe => new RelayCommand(EdytujGrupeExecute, CanEdytujGrupeExecute);

        public bool CanEdytujGrupeExecute() => CzyJestPolaczenieZHistoria && WybranaGrupa != null;

        /// <summary>
        /// Edits a clone of the selected group with its functions read fresh from the database.
        /// Unlike the user edit, any return from AktualizujGrupe that does not throw counts as
        /// saved, and the clone does not replace the group object in DostepneGrupy.
        /// </summary>
        public void EdytujGrupeExecute()
        {
            var wszystkieFunkcje = new WszystkieFunkcje().Get();
            var funkcjeGrupy = _historia.PobierzFunkcjeGrupy(WybranaGrupa.ID);
            Grupa g = (Grupa)WybranaGrupa.Clone();

            bool zapisane = false;
            do
            {
                GrupaViewModel gv = new GrupaViewModel(g, funkcjeGrupy, wszystkieFunkcje);
                GrupaView gw = new GrupaView(gv);
                gw.ShowDialog();
                if (gv.CzyZapisane)
                {
                    funkcjeGrupy = gv.FunkcjeGrupy.ToList();
                    try
                    {
                        _historia.AktualizujGrupe(g, funkcjeGrupy, 1);
                        zapisane = true;
                    }
                    catch (Exception ex)
                    {
                        new BladViev(new BladVievModel(ex)).ShowDialog();
                        zapisane = false;
                    }
                }
                else
                {
                    zapisane = true;
                }

            } while (!zapisane);
        }

        public ICommand WybierzKatalogKopiiEtykiety => new RelayCommand(WybierzKatalogKopiiEtykietyExecute, CanWybierzKatalogKopiiEtykietyExecute);

        public bool CanWybierzKatalogKopiiEtykietyExecute() => true;

        /// <summary>
        /// Stores the chosen folder and saves it. Cancelling the dialog keeps the previous path.
        /// </summary>
        public void WybierzKatalogKopiiEtykietyExecute()
        {
            var f = new System.Windows.Forms.FolderBrowserDialog();
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety = f.SelectedPath;
                AdminPrefs.Instance.Zapisz();
            }
        }

        public ICommand CzyscKatalogKopiiEtykiety => new RelayCommand(CzyscKatalogKopiiEtykietyExecute, CanCzyscKatalogKopiiEtykietyExecute);

        public bool CanCzyscKatalogKopiiEtykietyExecute() => true;

        /// <summary>
        /// An empty path clears the label-copy folder setting, which is saved at once.
        /// </summary>
        public void CzyscKatalogKopiiEtykietyExecute()
        {
            AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety = string.Empty;
            AdminPrefs.Instance.Zapisz();
        }
        
        public ICommand KonfiguracjaPolaczenia => new RelayCommand(KonfiguracjaPolaczeniaExecute, CanKonfiguracjaPolaczeniaExecute);

        public bool CanKonfiguracjaPolaczeniaExecute() => true;

        /// <summary>
        /// Opens the connection dialog, then builds a new _historia from the configuration read
        /// back through KonfiguracjaBuilder, whether or not the dialog changed anything.
        /// </summary>
        public void KonfiguracjaPolaczeniaExecute()
        {
            KonfiguracjaPolaczeniaDoHistoriiView kon = new KonfiguracjaPolaczeniaDoHistoriiView();
            kon.ShowDialog();
            _historia = new Historia(KonfiguracjaBuilder.Odczytaj());

        }

        public ICommand BackupBazyHistoriiLokalnie => new RelayCommand(BackupBazyHistoriiLokalnieExecute, CanBackupBazyHistoriiLokalnieExecute);

        bool CanBackupBazyHistoriiLokalnieExecute() => CzyJestPolaczenieZHistoria;
        
        /// <summary>
        /// Refused for an embedded database configuration. Otherwise the user picks the target
        /// file; the suggested name is PP_DB_ followed by the local time as yyyy_MM_dd_HH_mm_ss and
        /// .GBK. A cancelled dialog writes nothing.
        /// </summary>
        void BackupBazyHistoriiLokalnieExecute()
        {
            if (_historia.Baza.CzyKonfiguracjaEmbedded())
            {
                _messageService.Show($"Przygotowanie kopii zapasowej możliwe jest tylko przy konfiguracji sieciowej (od wersji STANDARD)", "Kopia zapasowa", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            var oknoZapisu = new SaveFileDialog();
            oknoZapisu.DefaultExt = ".GBK";
            oknoZapisu.Filter = "Pliki Firebird Backup (*.GBK)|*.GBK";
            oknoZapisu.FileName = "PP_DB_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss")  + ".GBK";
            if (oknoZapisu.ShowDialog() == true)
                _historia.ZapiszKopieZapasowa(oknoZapisu.FileName);
        }

        public ICommand BackupBazyHistoriiNaSerwerze => new RelayCommand(BackupBazyHistoriiNaSerwerzeExecute, CanBackupBazyHistoriiNaSerwerzeExecute);

        bool CanBackupBazyHistoriiNaSerwerzeExecute() => CzyJestPolaczenieZHistoria;

        /// <summary>
        /// Refused for an embedded configuration, like the local backup. Unlike it, no dialog
        /// appears; the target name is derived from the database file path.
        /// </summary>
        void BackupBazyHistoriiNaSerwerzeExecute()
        {
            if (_historia.Baza.CzyKonfiguracjaEmbedded())
            {
                _messageService.Show($"Przygotowanie kopii zapasowej możliwe jest tylko przy konfiguracji sieciowej (od wersji STANDARD)", "Kopia zapasowa", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // The backup goes next to the database file: X.FDB becomes X_yyyyMMddHHmmss.GBK.
            // The file's extension is swapped whatever its case or form.
            string sciezkaBazy = _historia.Baza.GetSciezkaPliku();
            // For a path with no extension GetExtension returns an empty string, so the suffix and
            // .GBK are appended to the whole path.
            string rozszerzenieBazy = Path.GetExtension(sciezkaBazy) ?? string.Empty;
            string nazwa = sciezkaBazy.Substring(0, sciezkaBazy.Length - rozszerzenieBazy.Length) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".GBK";
            _historia.ZapiszKopieZapasowa(nazwa);
        }

        public ICommand PrzywrocZKopiiaZapasowej => new RelayCommand(PrzywrocZKopiiaZapasowejExecute, CanPrzywrocZKopiiaZapasowejExecute);

        bool CanPrzywrocZKopiiaZapasowejExecute() => true;

        /// <summary>
        /// Delegates to PrzywracanieHistoriiService with the current _historia. CanExecute here
        /// does not read the connection flag.
        /// </summary>
        void PrzywrocZKopiiaZapasowejExecute()
        {
            PrzywracanieHistoriiService.Przywroc(_historia);
        }

        public ICommand PobierzSlowniki => new RelayCommand(PobierzSlownikiExecute, CanPobierzSlownikiExecute);

        public bool CanPobierzSlownikiExecute() => CzyJestPolaczenieZHistoria;

        /// <summary>
        /// Replaces the displayed dictionaries with those read from the database.
        /// </summary>
        public void PobierzSlownikiExecute()
        {
            List<Slownik> slowniki = _historia.PobierzSlowniki();
            WyswietloneSlowniki = new ObservableCollection<Slownik>(slowniki);
        }

        public ICommand PodgladSlownika => new RelayCommand(PodgladSlownikaExecute, CanPodgladSlownikaExecute);

        public bool CanPodgladSlownikaExecute() => WybranySlownik != null;

        /// <summary>
        /// Picks the viewer by the selected dictionary's ID. The four IDs from SlownikDefionowany
        /// get their own view models with values loaded from _historia, and any other ID opens the
        /// simple dictionary view. The boolean given to each view model here is the opposite of the
        /// one EdytujSlownikExecute passes to the same view model.
        /// </summary>
        public void PodgladSlownikaExecute()
        {
            // The enum member is cast to int because dictionaries are matched on their numeric ID.
            if (WybranySlownik.ID == (int)ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.SlownikKrajow)
            {
                SlownikKrajowViewModel sv = new SlownikKrajowViewModel(
                    new SlownikKrajow((Slownik)WybranySlownik.Clone())
                    {
                        Kraje = _historia.PobierzKraje()
                    },
                    _historia, true);
                SlownikKrajowView sw = new SlownikKrajowView(sv);

                sw.ShowDialog();
            }
            else if (WybranySlownik.ID == (int)ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.SlownikStawekVat)
            {
                SlownikStawekPodatkuViewModel sv = new SlownikStawekPodatkuViewModel(
                    new SlownikStawekPodatku((Slownik)WybranySlownik.Clone())
                    {
                        Stawki = _historia.PobierzStawkiVAT()
                    },
                    _historia, true);
                SlownikStawekPodatkuView sw = new SlownikStawekPodatkuView(sv);

                sw.ShowDialog();
            }
            else if (WybranySlownik.ID == (int)ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.SlownikPaczek)
            {
                SlownikPaczekViewModel sv = new SlownikPaczekViewModel(
                    new SlownikPaczek((Slownik)WybranySlownik.Clone())
                    {
                        Wartosci = _historia.PobierzWartosciSlownikaPaczek()
                    },
                    true, _historia);
                SlownikPaczekView sw = new SlownikPaczekView(sv);

                sw.ShowDialog();
            }
            else if (WybranySlownik.ID == (int)ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.WykluczeniaKodowPocztowych)
            {
                SlownikWykluczenKodowPocztowychViewModel sv = new SlownikWykluczenKodowPocztowychViewModel(new SlownikWykluczenKodowPocztowych(
                    new HistoriaWykluczeniaKodowPocztowych(_historia), AdminPrefs.Instance.GetIdZalogowanego()), AdminPrefs.Instance.GetIdZalogowanego(),
                    _windowService, _messageService, _historia, false);
                // This dictionary opens through the window service rather than as a modal dialog,
                // titled with the dictionary's name.
                _windowService.ShowWindow(sv, WybranySlownik.Nazwa);
            }
            else
            {
                // Wraps the selected dictionary itself, not a clone as in EdytujSlownikExecute.
                // Its values are the entries of _historia.WartosciSlownikowe whose IdSlownika
                // equals the dictionary ID.
                var s = new SlownikProstyViewModel(new SlownikProsty(WybranySlownik)
                {
                    Wartosci = _historia.WartosciSlownikowe.Where(x => x.IdSlownika == WybranySlownik.ID).ToList()
                },
                        _historia, true);
                SlownikProstyView sw = new SlownikProstyView(s);

                sw.ShowDialog();
            }
        }

        public ICommand EdytujSlownik => new RelayCommand(EdytujSlownikExecute, CanEdytujSlownikExecute);

        public bool CanEdytujSlownikExecute() => CzyJestPolaczenieZHistoria && WybranySlownik != null;

        /// <summary>
        /// Same dispatch as PodgladSlownikaExecute. For the three modal dictionaries and the simple
        /// one, it calls the matching _historia loader again once the dialog closes. The exclusions
        /// editor opens through ShowWindow with no such call.
        /// </summary>
        public void EdytujSlownikExecute()
        {
            if (WybranySlownik.ID == (int)ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.SlownikKrajow)
            {
                SlownikKrajowViewModel sv = new SlownikKrajowViewModel(
                    new SlownikKrajow((Slownik)WybranySlownik.Clone())
                    {
                        Kraje = _historia.PobierzKraje()
                    },
                    _historia, false);
                SlownikKrajowView sw = new SlownikKrajowView(sv);

                sw.ShowDialog();

                _historia.PobierzKraje();
            }
            else if (WybranySlownik.ID == (int)ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.SlownikStawekVat)
            {
                SlownikStawekPodatkuViewModel sv = new SlownikStawekPodatkuViewModel(
                    new SlownikStawekPodatku((Slownik)WybranySlownik.Clone())
                    {
                        Stawki = _historia.PobierzStawkiVAT()
                    },
                    _historia, false);
                SlownikStawekPodatkuView sw = new SlownikStawekPodatkuView(sv);

                sw.ShowDialog();

                _historia.PobierzStawkiVAT();

            }
            else if (WybranySlownik.ID == (int)ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.SlownikPaczek)
            {
                SlownikPaczekViewModel sv = new SlownikPaczekViewModel(
                    new SlownikPaczek((Slownik)WybranySlownik.Clone())
                    {
                        Wartosci = _historia.PobierzWartosciSlownikaPaczek()
                    },
                    false, _historia);
                SlownikPaczekView sw = new SlownikPaczekView(sv);

                sw.ShowDialog();

                _historia.PobierzWartosciSlownikaPaczek();
            }
            else if (WybranySlownik.ID == (int)ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.WykluczeniaKodowPocztowych)
            {
                SlownikWykluczenKodowPocztowychViewModel sv = new SlownikWykluczenKodowPocztowychViewModel(new SlownikWykluczenKodowPocztowych(
                    new HistoriaWykluczeniaKodowPocztowych(_historia), AdminPrefs.Instance.GetIdZalogowanego()), AdminPrefs.Instance.GetIdZalogowanego(),
                    _windowService, _messageService, _historia, true);
                _windowService.ShowWindow(sv, WybranySlownik.Nazwa);
            }
            else
            {
                var s = new SlownikProstyViewModel(new SlownikProsty((Slownik)WybranySlownik.Clone())
                {
                    Wartosci = _historia.WartosciSlownikowe.Where(x => x.IdSlownika == WybranySlownik.ID).ToList()
                },
                        _historia, false);
                SlownikProstyView sw = new SlownikProstyView(s);

                sw.ShowDialog();

                _historia.PobierzWartosciSlownikowe();

            }
        }

        public ICommand PobierzUstawienia => new RelayCommand(PobierzUstawieniaExecute, CanPobierzUstawieniaExecute);

        public bool CanPobierzUstawieniaExecute() => true;

        /// <summary>
        /// Replaces the grid contents with the settings read from the database. CanExecute does not
        /// read the connection flag.
        /// </summary>
        public void PobierzUstawieniaExecute()
        {
            var u = _historia.PobierzUstawienia();
            WyswietloneUstawienia = new ObservableCollection<DorvaTor.ModelSTD.USTAWIENIA.Ustawienie>(u);
        }

        public ICommand Edytujustawienie => new RelayCommand(EdytujustawienieExecute, CanEdytujustawienieExecute);

        public bool CanEdytujustawienieExecute() => WybraneUstawienie != null;

        /// <summary>
        /// Two gates come before editing: the ZapisLayoutuDoBazy version feature must be on, and
        /// UstawieniaZarzadzalne must accept the setting's kind. The dialog gets the result of
        /// SerializacjaXml.KlonujSerializujac rather than the grid row, and the list is reloaded
        /// only when the dialog reports a save.
        /// </summary>
        public void EdytujustawienieExecute()
        {
            if(!AdminPrefs.Instance.FunkcjeWWersjach.ZapisLayoutuDoBazy)
            {
                BrakWWersji.Info(_messageService);
                return;
            }

            if (!new UstawieniaZarzadzalne().CzyZarzadzalne(WybraneUstawienie.Rodzaj))
            {
                _messageService.Show($"Ustawienie rodzaju {WybraneUstawienie.Rodzaj} nie może być edytowane",
                        "Edycja ustawienia", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            DorvaTor.ModelSTD.USTAWIENIA.Ustawienie u = SerializacjaXml.KlonujSerializujac(WybraneUstawienie);

            var uzytkownicy = _historia.PobierzDaneUzytkownikow();
            EdycjaUstawieniaViewModel edu = new EdycjaUstawieniaViewModel(u, _historia, uzytkownicy);
            edu.CzyTylkoPodgladStanowiska = false;
            edu.CzyTylkoPodlagUzytkownika = false;
            _windowService.ShowWindow(edu, "Edycja ustawienia");
            if(edu.CzyZapisany)
            {
                PobierzUstawieniaExecute();
            }
            
        }

        public ICommand UsunUstawienie => new RelayCommand(UsunUstawienieExecute, CanUsunUstawienieExecute);

        /// <summary>
        /// Allowed for a single row: WybraneUstawienia holds exactly one item or is null. With 0 or
        /// 2 or more items in the multi-selection the command is disabled, even when
        /// WybraneUstawienie is set.
        /// </summary>
        public bool CanUsunUstawienieExecute() => WybraneUstawienie != null && (WybraneUstawienia == null || WybraneUstawienia.Count == 1);

        /// <summary>
        /// Deletes by the setting's Id, passing the logged-in user's ID, and removes the row only
        /// when the database reports success.
        /// </summary>
        public void UsunUstawienieExecute()
        {
            if (MessageBoxResult.Yes ==
                    DXMessageBox.Show($"Czy na pewno chcesz usunąć ustawienia {WybraneUstawienie.Rodzaj}?" + Environment.NewLine + "Ustawień tych nie będzie można przywrócić!",
                        "Usuwanie ustawień", MessageBoxButton.YesNo, MessageBoxImage.Asterisk))
            {
                if (_historia.UsunUstawienie(WybraneUstawienie.Id, AdminPrefs.Instance.GetIdZalogowanego()))
                {
                    WyswietloneUstawienia.Remove(WybraneUstawienie);
                }
            }
            
        }

        public ICommand ZapiszUstawienieDoPliku => new RelayCommand(ZapiszUstawienieDoPlikuExecute, CanZapiszUstawienieDoPlikuExecute);

        public bool CanZapiszUstawienieDoPlikuExecute() => WybraneUstawienie != null || (WybraneUstawienia != null && WybraneUstawienia.Any());

        /// <summary>
        /// With a multi-selection, each setting's Wartosc is written to its Rodzaj name plus .xml
        /// in one chosen folder, overwriting existing files. Two selected settings of the same kind
        /// write the same file, so the last one wins. Without a multi-selection, the single
        /// selected setting gets a save dialog with that name suggested.
        /// </summary>
        public void ZapiszUstawienieDoPlikuExecute()
        {
            if (WybraneUstawienia.Any())
            {
                System.Windows.Forms.FolderBrowserDialog f = new System.Windows.Forms.FolderBrowserDialog();
                f.Description = "Wybierz folder do którego zapisane zostaną zaznaczone ustawienia";
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (var u in WybraneUstawienia)
                    {
                        var nazwa = u.Rodzaj.ToString() + ".xml";
                        var sciezka = Path.Combine(f.SelectedPath, nazwa);
                        // File.WriteAllText replaces any file of the same name without asking.
                        File.WriteAllText(sciezka, u.Wartosc);

                    }
                    _messageService.Show("Zakończono zapisywanie plików z ustawieniami", "Zapis Ustawień", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            else if (WybraneUstawienie != null)
            {
                var u = WybraneUstawienie;
                var s = new System.Windows.Forms.SaveFileDialog();
                s.FileName = u.Rodzaj.ToString() + ".xml";
                if (s.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    File.WriteAllText(s.FileName, u.Wartosc);
                }
            }
        }

        public ICommand ImportUstawieniaZPliku => new RelayCommand(ImportUstawieniaZPlikuExecute, CanImportUstawieniaZPlikuExecute);

        public bool CanImportUstawieniaZPlikuExecute() => WybraneUstawienie != null;

        /// <summary>
        /// The selected row supplies only its kind. The file's content replaces the current
        /// profile's setting of that kind.
        /// </summary>
        public void ImportUstawieniaZPlikuExecute()
        {
            var u = WybraneUstawienie;
            ZapytajOPlikIWczytajUstawienia(u.Rodzaj);
        }

        public ICommand WczytajUstawienieZPliku => new RelayCommand(WczytajUstawienieZPlikuExecute, CanWczytajUstawienieZPlikuExecute);

        public bool CanWczytajUstawienieZPlikuExecute() => true;

        public void WczytajUstawienieZPlikuExecute() => ZapytajOPlikIWczytajUstawienia(WybranyRodzajUstawieniaDoWczytaniaZPliku);

        /// <summary>
        /// Reads the whole chosen file as text and passes it unparsed to
        /// AktualizujUstawieniaAktualnegoProfilu under the given kind. The restart message appears
        /// only when that call returns true, and cancelling the dialog does nothing.
        /// </summary>
        void ZapytajOPlikIWczytajUstawienia(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia rodzaj)
        {
            var o = new System.Windows.Forms.OpenFileDialog();
            o.Filter = "pliki XML (*.xml)|*.xml";
            o.Multiselect = false;
            if (System.Windows.Forms.DialogResult.OK == o.ShowDialog())
            {
                string wartosc = File.ReadAllText(o.FileName);
                if (_historia.AktualizujUstawieniaAktualnegoProfilu(rodzaj, wartosc))
                {
                    _messageService.Show("Ustawienie zostało wczytane. Uruchom ponownie aplikację aby zostało użyte", "Wczytanie ustawienia", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
        }

        public ICommand WczytajUstawienie => new RelayCommand(WczytajUstawienieExecute, CanWczytajUstawienieExecute);

        public bool CanWczytajUstawienieExecute() => true;

        /// <summary>
        /// Imports several files one by one through WczytanieUstawienService. A file counts as
        /// rejected when the service returns false or throws; a throw is also logged and shown in
        /// its own error window before the next file is tried. Afterwards the accepted files and
        /// the rejected files are listed in separate messages, each shown only when its list is not
        /// empty.
        /// </summary>
        public void WczytajUstawienieExecute()
        {
            var s = new System.Windows.Forms.OpenFileDialog();
            s.Filter = "pliki XML (*.xml)|*.xml";
            s.Multiselect = true;
            if (System.Windows.Forms.DialogResult.OK == s.ShowDialog())
            {
                var u = new WczytanieUstawienService(_historia);
                List<string> zaladowanePliki = new List<string>();
                List<string> odrzuconePliki = new List<string>();
                foreach (var nazwa in s.FileNames)
                {
                    try
                    {
                        if(u.WczytajUstawienie(new FileInfo(nazwa), 0))
                        {
                            zaladowanePliki.Add(nazwa);
                        }
                        else
                        {
                            odrzuconePliki.Add(nazwa);
                        }
                    }
                    catch (Exception ex)
                    {
                        Loger.Instance.ZalogujBlad(ex);
                        odrzuconePliki.Add(nazwa);
                        new BladViev(new BladVievModel(ex, "Błąd przy ładowaniu pliku: " + nazwa)).ShowDialog();
                    }
                }

                if (zaladowanePliki.Any())
                    DXMessageBox.Show("Zaimportowane pliku:" + Environment.NewLine + Laczenie.ZlaczStringi(zaladowanePliki,Environment.NewLine), "Import ustawień", MessageBoxButton.OK, MessageBoxImage.Asterisk);

                if (odrzuconePliki.Any())
                    DXMessageBox.Show("Pliki odrzucone:" + Environment.NewLine + Laczenie.ZlaczStringi(odrzuconePliki,Environment.NewLine), "Import ustawień", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public ICommand KonfiguracjaLogowania => new RelayCommand(KonfiguracjaLogowaniaExecute, CanKonfiguracjaLogowaniaExecute);

        public bool CanKonfiguracjaLogowaniaExecute() => true;

        /// <summary>
        /// After the logging dialog closes, the prefs are saved and the logger reloads its
        /// configuration from the file store and the application's log folder, whether or not
        /// anything changed.
        /// </summary>
        public void KonfiguracjaLogowaniaExecute()
        {
            KonfiguracjaLogowaniaView w = new KonfiguracjaLogowaniaView(new KonfiguracjaLogowaniaViewModel(_bazaUstawienPlikowych));
            w.ShowDialog();
            AdminPrefs.Instance.Zapisz();
            Loger.Instance.OdsiezKonfiguracje(_bazaUstawienPlikowych, Serializacja.GetKatalogAplikacji(MiejsceZapisu.Logi), new Model.COMON.OdczytywanieWyjatkuService());
        }

        public ICommand KonfiguracjaProgramuWydruku => new RelayCommand(KonfiguracjaProgramuWydrukuExecute, CanKonfiguracjaProgramuWydrukuExecute);

        public bool CanKonfiguracjaProgramuWydrukuExecute() => true;

        /// <summary>
        /// Runs only when the version feature allows it; otherwise it throws KomunikatException.
        /// The printing program's data goes into the prefs and is saved only when the dialog
        /// reports a save.
        /// </summary>
        public void KonfiguracjaProgramuWydrukuExecute()
        {
            if (AdminPrefs.Instance.FunkcjeWWersjach.KonfiguracjaProgramuWydruku)
            {
                DaneProgramuWydrukuViewModel dpv = new DaneProgramuWydrukuViewModel(AdminPrefs.Instance.ProgramDoWydruku);
                DaneProgramuWydrukuView dpw = new DaneProgramuWydrukuView(dpv);
                dpw.ShowDialog();
                if (dpv.CzyZapisany)
                {
                    AdminPrefs.Instance.ProgramDoWydruku = dpv.DaneProgramu;
                    AdminPrefs.Instance.Zapisz();
                }
            }
            else
            {
                throw new KomunikatException("Ta funkcja nie jest dostęna w tej wersji aplikacji");
            }

        }


        public ICommand PobierzSkrotyKlawiaturowe => new RelayCommand(PobierzSkrotyKlawiaturoweExecute, CanPobierzSkrotyKlawiaturoweExecute);

        public bool CanPobierzSkrotyKlawiaturoweExecute() => true;

        /// <summary>
        /// Loads the shortcut list from the current profile, or the defaults when none are stored.
        /// </summary>
        public void PobierzSkrotyKlawiaturoweExecute()
        {
            OdczytajZapisaneSkroty();
        }

        public ICommand ZapiszSkrotKlawiaturowy => new RelayCommand(ZapiszSkrotKlawiaturowyExecute, CanZapiszSkrotKlawiaturowyExecute);

        public bool CanZapiszSkrotKlawiaturowyExecute() => true;

        /// <summary>
        /// Rejects a shortcut that has modifiers but no key, such as Ctrl alone. A shortcut with
        /// neither is accepted and counts as cleared. Then every entry that has a key is saved and
        /// the list reloaded from the database, so the grid shows what was stored.
        /// </summary>
        public void ZapiszSkrotKlawiaturowyExecute()
        {
            if(WybranySkrotKlawiszowy != null)
            {
                if(WybranySkrotKlawiszowy.Skrot.Klawisz == System.Windows.Input.Key.None && WybranySkrotKlawiszowy.Skrot.Modyfikatory != System.Windows.Input.ModifierKeys.None)
                {
                    DXMessageBox.Show("Zdefiniuj klawisz skrótu lub usuń modyfikator", "Zapis skrótu", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                ZapiszUzupelnioneSkroty(DostepneSkrotyKlawiszowe.ToList());
                OdczytajZapisaneSkroty();
            }
            else
            {
                // CanExecute always allows this command, so a missing selection is caught here
                // with a message instead.
                DXMessageBox.Show("Wybiera skrót do zapisania", "Zapis skrótu", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public ICommand WyczyscSkrotKlawiaturowy => new RelayCommand(WyczyscSkrotKlawiaturowyExecute, CanWyczyscSkrotKlawiaturowyExecute);

        public bool CanWyczyscSkrotKlawiaturowyExecute() => WybranySkrotKlawiszowy != null;

        public void WyczyscSkrotKlawiaturowyExecute()
        {
            // Clears the selected shortcut without writing to the database; the change is stored
            // when ZapiszSkrotKlawiaturowyExecute runs.
            WybranySkrotKlawiszowy.UsunSkrot();
        }
        #endregion

        #region private void

        /// <summary>
        /// Reads the current profile's SkrotyKlawiszowe setting. When none is stored, a new
        /// PrzypisaneSkrotyKlawiszowe supplies the list of functions instead. Either way
        /// DostepneSkrotyKlawiszowe is replaced.
        /// </summary>
        private void OdczytajZapisaneSkroty()
        {
            var s = _historia.PobierzUstawienieAktualnegoProfilu<PrzypisaneSkrotyKlawiszowe>(
                    DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SkrotyKlawiszowe);
            if (s != null)
            {
                var v = s.ZwrocWszystkieFunkcje();
                DostepneSkrotyKlawiszowe = v.ToObservableCollection();
            }
            else
            {
                PrzypisaneSkrotyKlawiszowe pu = new PrzypisaneSkrotyKlawiszowe();
                var v = pu.ZwrocWszystkieFunkcje();
                DostepneSkrotyKlawiszowe = v.ToObservableCollection();
            }
        }

        /// <summary>
        /// Keeps only the entries of DostepneSkrotyKlawiszowe whose key is not Key.None, wraps them
        /// in a new PrzypisaneSkrotyKlawiszowe and stores the serialised string as the current
        /// profile's SkrotyKlawiszowe setting. For example, of 40 listed functions with 3 bound to
        /// keys, only those 3 are written.
        /// </summary>
        private void ZapiszUzupelnioneSkroty(List<PrzypisanySkrotKlawiszowy> przypisaneSkroty)
        {
            var samo = from p in DostepneSkrotyKlawiszowe where p.Skrot.Klawisz != System.Windows.Input.Key.None select p;
            var przypisane = samo.ToList();
            
            PrzypisaneSkrotyKlawiszowe prz = new PrzypisaneSkrotyKlawiszowe();
            prz.Skróty = przypisane;
            _historia.AktualizujUstawieniaAktualnegoProfilu(
                DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SkrotyKlawiszowe,
                Serializacja.SerializeObjectToString(prz));

        }
        #endregion
    }
}
