/*
 * Holds the application-wide administrative settings as one lazily loaded shared object: licence
 * keys, module and carrier switches, label-copy and cleanup options, and the current user,
 * workstation and profile. Instance reads the object from an XML settings file on first access
 * under a lock, forces three switches on, and returns that same object from then on; Zapisz writes
 * it back. Licence keys are saved, but the Licencja objects built from them are marked XmlIgnore,
 * so UtworzLicencje and then OdswiezDostepneFunkcjonalnosci need to run after loading to get
 * licences and the derived feature set. Every settable property raises PropertyChanged only when
 * its value actually changes.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.Model.UTILS;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.WYDRUKI.ENUMS;

namespace DorvaTor.Model.COMON
{
	/// <summary>
	/// Singleton
	/// </summary>
	public sealed class AdminPrefs : IFunkcjeWWersjach, IModulyPrzewoznika, INotifyPropertyChanged
	{
		#region Zmienne

		/// <summary>
		/// Guards the lazy creation in Instance, so two threads reading Instance at once cannot
		/// both load the file and end up with different objects. Only that creation path takes this
		/// lock; property setters and the other methods run without it.
		/// </summary>
		private static readonly object _lock = new object();


		/// <summary>
		/// The shared object. It is null until the first Instance read, and no code here replaces
		/// it after that.
		/// </summary>
		private static AdminPrefs _instancja;

		/// <summary>
		/// Nazwa pliku serializacji. Tak aby od razu było wiadomo
		/// jakiego Admin pref używamy i do czego on służy
		/// gdyby ktoś piernikował w plikach
		/// </summary>
		private const string NAZWA_PLIKU = "UstawieniaAdministracyjne.xml";

		/// <summary>
		/// Raw licence keys, one per product; these strings are what gets saved. UtworzLicencje
		/// turns each non-blank key into a Licencja, and ZapiszLicencje writes a new licence's key
		/// back here.
		/// </summary>
		private string _kluczLicencyjny;
		private string _kluczLicencyjnyProsteZlecenia;
		private string _kluczLicencyjnyS2Sgt;
		private string _kluczLicencyjnyMagazyn; //subiekt gt magazyn
		private string _kluczlicencyjnySubiektNexoMagazyn; //nexo
		private string _kluczLicencyjnyAllegro;
		private string _kluczLicencyjnySuperAdmin;
		private string _kluczLicencyjnyEtykietator;
		private string _kluczLicencyjnyAutoTask;
		private string _kluczLicencyjnyWydania;
		private string _kluczLicencyjnyPrzyjecia;

		/// <summary>
		/// While true, the GetIdZalogowanego, GetUzytkownikaZalogowanego and GetLoginZalogowanego
		/// helpers return data from the user stored by UstawTrybPracy; while false they act as if
		/// nobody were logged in.
		/// </summary>
		private bool _kontrolaUzytkownikow;

		/// <summary>
		/// czy wyswietlac okno logowania
		/// </summary>
		private bool _wyborUzytkownikaZListyRowijanej;

		/// <summary>
		/// czy wyswietlac okno wyboru modułu
		/// </summary>
		private bool _wyborStanowiskaPracy;

		/// <summary>
		/// czy wymagaj wybranego stanowiska przed zalogowaniem
		/// </summary>
		private bool _wymagajWprowadzeniaStanowiskaPracy;

		/// <summary>
		/// Licence objects derived from the keys above at runtime. Their properties carry
		/// XmlIgnore, so nothing in the file fills them and they stay null until UtworzLicencje or
		/// ZapiszLicencje assigns them.
		/// </summary>
		private Licencja _licencjaDorvaTor;

		private Licencja _licencjaProsteZlecenia;

		private Licencja _licencjaS2Sgt;

		private Licencja _licencjaSubiektGtMagazyn;

		private Licencja _licencjaSubiektNexoMagazyn;

		private Licencja _licencjaAllegro;

		private Licencja _licencjaSuperAdmin;

		private Licencja _licencjaEtykietator;

		private Licencja _licencjaAutoTask;

		private Licencja _licencjaWydania;

		private Licencja _licencjaPrzyjecia;

		/// <summary>
		/// Feature set derived from the active licences. Only OdswiezDostepneFunkcjonalnosci
		/// assigns it, through a private setter.
		/// </summary>
		private FunkcjeWWersjachProduktu _funkcjeWWersjach;
		/// <summary>
		/// Session state for the logged-in user and that user's function list. Only UstawTrybPracy
		/// writes these, and it clears both when user control is switched off.
		/// </summary>
		private UprawnieniaUzytkownika _zalogowanyUzytkownik;
		private List<Funkcja> _funkcjeAplikacji;
		/// <summary>
		/// Profile and workstation for this session. GetIdProfilu, GetIdStanowiskaPracy and
		/// GetNazwaStanowiskaPracy read them and return 0 or an empty string while they are null.
		/// </summary>
		private ProfilUstawien _profilUstawien;
		private WartoscSlownika _stanowiskoPracy;
		
		/// <summary>
		/// System parameters collected by UstawWersjeTaskCentre. That method creates the list on
		/// first use, so it stays null until the method runs.
		/// </summary>
		private List<ParametrSystemowy> _parametry;
		/// <summary>
		/// Switches for data sources, modules and carriers. Each is a plain flag saved with the
		/// settings and exposed through a property that raises PropertyChanged when it changes.
		/// </summary>
		private bool _wlaczoneSelloPaczki;
		private bool _wlaczoneSelloListyWysylkowe;
		private bool _wlaczonySubiektNexo;
		private bool _wlaczonySubiektNexoMagazyn;
		private bool _wlaczonySubiektGT;
		private bool _wlaczonySubiektGTPobrania;
		private bool _wlaczonaKompletacjaZMagazynu;
		private bool _wlaczonyWfMag;
		private bool _wlaczoneInneZrodlo;
		private bool _wlaczoneAllegroTransakcje;
		private bool _wlaczoneWydania;
		private bool _wlaczonePrzyjecia;
		/// <summary>
		/// A public field, not a property, so it raises no PropertyChanged and bindings never see
		/// updates to it.
		/// </summary>
		public string SciezkaDoKataloguWFMag;
		private bool _wlaczonaApaczka;
		private bool _wlaczonyCzechLogistic;
		private bool _wlaczonyFedEx;
		private bool _wlaczonyTba;
		private bool _wlaczonyDeltaKurier;
		private bool _wlaczonyDpd;
		private bool _wlaczonyDsv;
		private bool _wlaczonaPocztaPolska;
		private bool _wlaczonyPostInternational;
		private bool _wlaczonyInPostKurier;
		private bool _wlaczonyInPostShipX;
		private bool _wlaczonyJasFbg;
		private bool _wlaczonyPacketa;
		private bool _wlaczonePaczkomaty;
		private bool _wlaczonyPatronService;
		private bool _wlaczonaPaczkaWRuch;
		private bool _wlaczonyPharmalink;
		private bool _wlaczonyPolkurier;
		private bool _wlaczonySuus;
		private bool _wlaczonyRhenus;
		/// <summary>
		/// Kept apart from _wlaczonyRaben: one flag for availability and one for being switched on,
		/// each with its own property, and neither setter touches the other.
		/// </summary>
		private bool _czyRabenDostepny;
		private bool _wlaczonyRaben;
		private bool _wlaczonyEurohermes;
		private bool _wlaczonyGeis;
		private bool _wlaczonyGls;
		private bool _wlaczonyGlsCz;
		private bool _wlaczonyGlsDe;
		private bool _wlaczonyGlsHu;
		private bool _wlaczonyGlsRo;
		private bool _wlaczonyGlsSk;
		private bool _wlaczonyDhl24;
		private bool _wlaczonyDhlParcelShop;
		private bool _wlaczonyOlzaLogistic;
		private bool _wlaczonyOmnisell;
		private bool _wlaczonyPekaes;
		private bool _wlaczonySwiatPrzesylek;
		private bool _wlaczonySchenker;
		private bool _wlaczonySkyLogistic;
		private bool _wlaczonyUps;
		private bool _wlaczonyWza;
		private bool _wlaczonyInnyPrzewoznik;
		private bool _wlaczoneZlecenia;
		private bool _wlaczeniKontrahenci;
		private bool _wlaczenyAsortyment;
		private bool _wlaczoneOpakowania;
		private bool _wlaczoneDostawy;
		private bool _wlaczonaBiblioteka;
		private bool _wlaczonePowiadomienia;
		private bool _wlaczonaHistoria;
		private bool _wlaczoneRaporty;
		private bool _wlaczoneRozliczaniePobran;
		private bool _wlaczonaAdministracja;
		private bool _blokujEksportPobraniowejJakoNiePobraniowa;
		private bool _ostrzegajPrzedEksportemPobraniowejJakoNiePobraniowa;
		private bool _pytanieoPonowneNadanieDomyslneTak;
		private bool _pytanieoPonowneNadanieDomyslneNie;
		private RodzajSkorki _skorka;

		/// <summary>
		/// Id demo wpisany przy pierwszej instalacji
		/// </summary>
		private int _idDemo;

		/// <summary>
		/// email wpisany przy pierwszej instalacji
		/// </summary>
		private string _emailDemo;

		/// <summary>
		/// czy zapisywać kopie cedek etykiet w pdfie na dysku
		/// </summary>
		private SposobZapisuEtykiety _sposobZapisuKopiiEtykiety;

		/// <summary>
		/// Sciezka zpaisu kopii etykiet w pdfie
		/// </summary>
		private string _sciezkaZapisuKopiiEtykiety;

		private bool _wlaczoneUstawienia;

		private bool _wlaczoneZapisywanieWygladu;

		private bool _wlaczonaAdministracjaModulami;

		/// <summary>
		/// program do wyświetlenia wydruku pdf
		/// </summary>
		private DaneProgramuPdf _programDoWydruku;

		/// <summary>
		/// interwał interwał usuwania wydruków
		/// </summary>
		private int _liczbaDniPoKtorychUsuwacWydruki;

		/// <summary>
		/// interwał interwał usuwania logów
		/// </summary>
		private int _liczbaDniPoKtorychUsuwacLogi;

		private bool _uruchamiajZmaksymalizowany;
		private bool _menuPoLewejStronie;
		/// <summary>
		/// Writer for shipment list data, assigned from outside at runtime. The XmlIgnore on its
		/// property keeps it out of the saved XML.
		/// </summary>
		private IZapisywanieDanychListu _zapisywarkaDanychListu;
		private bool _wsparcieDlaCzytnikowEkranu;
		private bool _niePokazujNowosciNaStarcie;
		private bool _uruchomienieZParametrow;
		/// <summary>
		/// PPMag integration settings. Like ProgramDoWydruku, its property has no XmlIgnore, so it
		/// is saved with the file.
		/// </summary>
		private NosnikiPPMag _integracjaPPMag;

		#endregion

		#region Properties
		/// <summary>
		/// Main licence key. The setter compares ordinally, so a change in letter case alone counts
		/// as a new value. It announces CzyBrakKluczy before the key itself because CzyBrakKluczy
		/// is computed from this key. Every other key that CzyBrakKluczy reads uses the same
		/// two-event pattern.
		/// </summary>
		public string KluczLicencyjny
		{
			get { return _kluczLicencyjny; }
			set
			{
				if (!string.Equals(_kluczLicencyjny, value, StringComparison.Ordinal))
				{
					_kluczLicencyjny = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyBrakKluczy)));
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(KluczLicencyjny)));
				}
			}
		}

		/// <summary>
		/// CzyBrakKluczy does not check the ProsteZlecenia key, so only this property's own change
		/// is announced.
		/// </summary>
		public string KluczLicencyjnyProsteZlecenia
		{
			get { return _kluczLicencyjnyProsteZlecenia; }
			set
			{
				if (!string.Equals(_kluczLicencyjnyProsteZlecenia, value, StringComparison.Ordinal))
				{
					_kluczLicencyjnyProsteZlecenia = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(KluczLicencyjnyProsteZlecenia)));
				}
			}
		}

		/// <summary>
		/// S2Sgt is one of the six keys that CzyBrakKluczy reads, so its setter raises that event
		/// as well.
		/// </summary>
		public string KluczLicencyjnyS2Sgt
		{
			get { return _kluczLicencyjnyS2Sgt; }
			set
			{
				if (!string.Equals(_kluczLicencyjnyS2Sgt, value, StringComparison.Ordinal))
				{
					_kluczLicencyjnyS2Sgt = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyBrakKluczy)));
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(KluczLicencyjnyS2Sgt)));
				}
			}
		}

		public string KluczLicencyjnyMagazyn
		{
			get { return _kluczLicencyjnyMagazyn; }
			set
			{
				if (!string.Equals(_kluczLicencyjnyMagazyn, value, StringComparison.Ordinal))
				{
					_kluczLicencyjnyMagazyn = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyBrakKluczy)));
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(KluczLicencyjnyMagazyn)));
				}
			}
		}

		public string KluczLicencyjnySubiektNexoMagazyn
		{
			get { return _kluczlicencyjnySubiektNexoMagazyn; }
			set
			{
				if (!string.Equals(_kluczlicencyjnySubiektNexoMagazyn, value, StringComparison.Ordinal))
				{
					_kluczlicencyjnySubiektNexoMagazyn = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyBrakKluczy)));
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(KluczLicencyjnySubiektNexoMagazyn)));
				}
			}
		}
		public string KluczLicencyjnyAllegro
		{
			get { return _kluczLicencyjnyAllegro; }
			set
			{
				if (!string.Equals(_kluczLicencyjnyAllegro, value, StringComparison.Ordinal))
				{
					_kluczLicencyjnyAllegro = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyBrakKluczy)));
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(KluczLicencyjnyAllegro)));
				}
			}
		}

		/// <summary>
		/// SuperAdmin key. Like the ProsteZlecenia, AutoTask, Wydania and Przyjecia keys,
		/// CzyBrakKluczy does not read it, so the setter raises only its own event.
		/// </summary>
		public string KluczLicencyjnySuperAdmin
		{
			get { return _kluczLicencyjnySuperAdmin; }
			set
			{
				if (!string.Equals(_kluczLicencyjnySuperAdmin, value, StringComparison.Ordinal))
				{
					_kluczLicencyjnySuperAdmin = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(KluczLicencyjnySuperAdmin)));
				}
			}
		}

		public string KluczLicencyjnyEtykietator
		{
			get { return _kluczLicencyjnyEtykietator; }
			set
			{
				if (!string.Equals(_kluczLicencyjnyEtykietator, value, StringComparison.Ordinal))
				{
					_kluczLicencyjnyEtykietator = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyBrakKluczy)));
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(KluczLicencyjnyEtykietator)));
				}
			}
		}
		public string KluczLicencyjnyAutoTask
		{
			get { return _kluczLicencyjnyAutoTask; }
			set
			{
				if (!string.Equals(_kluczLicencyjnyAutoTask, value, StringComparison.Ordinal))
				{
					_kluczLicencyjnyAutoTask = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(KluczLicencyjnyAutoTask)));
				}
			}
		}

		public string KluczLicencyjnyWydania
		{
			get { return _kluczLicencyjnyWydania; }
			set
			{
				if (!string.Equals(_kluczLicencyjnyWydania, value, StringComparison.Ordinal))
				{
					_kluczLicencyjnyWydania = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(KluczLicencyjnyWydania)));
				}
			}
		}
		public string KluczLicencyjnyPrzyjecia
		{
			get { return _kluczLicencyjnyPrzyjecia; }
			set
			{
				if (!string.Equals(_kluczLicencyjnyPrzyjecia, value, StringComparison.Ordinal))
				{
					_kluczLicencyjnyPrzyjecia = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(KluczLicencyjnyPrzyjecia)));
				}
			}
		}

		/// <summary>
		/// UstawTrybPracy sets this. It can also be set directly; setting it false makes the user
		/// helpers return empty values even when a user object is still stored.
		/// </summary>
		public bool KontrolaUzytkownikow
		{
			get { return _kontrolaUzytkownikow; }
			set
			{
				if (_kontrolaUzytkownikow != value)
				{
					_kontrolaUzytkownikow = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(KontrolaUzytkownikow)));
				}
			}
		}

		/// <summary>
		/// czy wyswietlac okno logowania
		/// </summary>
		public bool WyborUzytkownikaZListyRowijanej
		{
			get { return _wyborUzytkownikaZListyRowijanej; }
			set
			{
				if (_wyborUzytkownikaZListyRowijanej != value)
				{
					_wyborUzytkownikaZListyRowijanej = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyborUzytkownikaZListyRowijanej)));
				}
			}
		}

		/// <summary>
		/// czy wyswietlac okno wyboru modułu
		/// </summary>
		public bool WyborStanowiskaPracy
		{
			get { return _wyborStanowiskaPracy; }
			set
			{
				if (_wyborStanowiskaPracy != value)
				{
					_wyborStanowiskaPracy = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyborStanowiskaPracy)));
				}
			}
		}

		/// <summary>
		/// czy wymagaj wybranego stanowiska przed zalogowaniem
		/// </summary>
		public bool WymagajWprowadzeniaStanowiskaPracy
		{
			get { return _wymagajWprowadzeniaStanowiskaPracy; }
			set
			{
				if (_wymagajWprowadzeniaStanowiskaPracy != value)
				{
					_wymagajWprowadzeniaStanowiskaPracy = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WymagajWprowadzeniaStanowiskaPracy)));
				}
			}
		}


		/// <summary>
		/// Runtime licence for the main product, kept out of the XML and rebuilt from
		/// KluczLicencyjny by UtworzLicencje. Equals(object, object) treats two nulls as equal and
		/// otherwise uses the licence's own Equals, and that result decides whether the event
		/// fires.
		/// </summary>
		[XmlIgnore]
		public Licencja LicencjaDorvaTor
		{
			get { return _licencjaDorvaTor; }
			set
			{
				if (!Equals(_licencjaDorvaTor, value))
				{
					_licencjaDorvaTor = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(LicencjaDorvaTor)));
				}
			}
		}

		/// <summary>
		/// Besides its own event, this setter raises CzyTrybDemoProsteZlecenia, because that
		/// property is computed only from this licence. Bound views therefore refresh the demo
		/// state when the licence changes.
		/// </summary>
		[XmlIgnore]
		public Licencja LicencjaProsteZlecenia
		{
			get { return _licencjaProsteZlecenia; }
			set
			{
				if (!Equals(_licencjaProsteZlecenia, value))
				{
					_licencjaProsteZlecenia = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyTrybDemoProsteZlecenia)));
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(LicencjaProsteZlecenia)));
				}
			}
		}
		[XmlIgnore]
		public Licencja LicencjaS2Sgt
		{
			get { return _licencjaS2Sgt; }
			set
			{
				if (!Equals(_licencjaS2Sgt, value))
				{
					_licencjaS2Sgt = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(LicencjaS2Sgt)));
				}
			}
		}

		[XmlIgnore]
		public Licencja LicencjaSubiektGtMagazyn
		{
			get { return _licencjaSubiektGtMagazyn; }
			set
			{
				if (!Equals(_licencjaSubiektGtMagazyn, value))
				{
					_licencjaSubiektGtMagazyn = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(LicencjaSubiektGtMagazyn)));
				}
			}
		}
		[XmlIgnore]
		public Licencja LicencjaSubiektNexoMagazyn //Nexo
		{
			get { return _licencjaSubiektNexoMagazyn; }
			set
			{
				if (!Equals(_licencjaSubiektNexoMagazyn, value))
				{
					_licencjaSubiektNexoMagazyn = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(LicencjaSubiektNexoMagazyn)));
				}
			}
		}
		[XmlIgnore]
		public Licencja LicencjaAllegro
		{
			get { return _licencjaAllegro; }
			set
			{
				if (!Equals(_licencjaAllegro, value))
				{
					_licencjaAllegro = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(LicencjaAllegro)));
				}
			}
		}
		[XmlIgnore]
		public Licencja LicencjaSuperAdmin
		{
			get { return _licencjaSuperAdmin; }
			set
			{
				if (!Equals(_licencjaSuperAdmin, value))
				{
					_licencjaSuperAdmin = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(LicencjaSuperAdmin)));
				}
			}
		}
		[XmlIgnore]
		public Licencja LicencjaEtykietator
		{
			get { return _licencjaEtykietator; }
			set
			{
				if (!Equals(_licencjaEtykietator, value))
				{
					_licencjaEtykietator = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(LicencjaEtykietator)));
				}
			}
		}

		[XmlIgnore]
		public Licencja LicencjaAutoTask
		{
			get { return _licencjaAutoTask; }
			set
			{
				if (!Equals(_licencjaAutoTask, value))
				{
					_licencjaAutoTask = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(LicencjaAutoTask)));
				}
			}
		}
		[XmlIgnore]
		public Licencja LicencjaWydania
		{
			get { return _licencjaWydania; }
			set
			{
				if (!Equals(_licencjaWydania, value))
				{
					_licencjaWydania = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(LicencjaWydania)));
				}
			}
		}
		[XmlIgnore]
		public Licencja LicencjaPrzyjecia
		{
			get { return _licencjaPrzyjecia; }
			set
			{
				if (!Equals(_licencjaPrzyjecia, value))
				{
					_licencjaPrzyjecia = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(LicencjaPrzyjecia)));
				}
			}
		}
		/// <summary>
		/// Builds runtime licences from the stored keys; a null, empty or whitespace key counts as
		/// missing. When a key is missing, DorvaTor and Allegro get a demo licence built from
		/// IdDemo and EmailDemo. S2Sgt, both Magazyn variants, Wydania, Przyjecia, Etykietator and
		/// AutoTask get an empty licence from LicencjaFactory. ProsteZlecenia and SuperAdmin keep
		/// whatever licence they already held. This method does not rebuild FunkcjeWWersjach, so
		/// call OdswiezDostepneFunkcjonalnosci afterwards.
		/// </summary>
		public void UtworzLicencje(string nazwaProgramu, string wersjaProgramu, DateTime dataPublikacji)
		{
			// Example: a KluczLicencyjny of three spaces fails this test, so the else branch
			// builds a demo licence from IdDemo and EmailDemo instead of reading a key.
			if (!string.IsNullOrWhiteSpace(KluczLicencyjny))
			{
				LicencjaDorvaTor = new Licencja(KluczLicencyjny, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}
			else
			{
				LicencjaDorvaTor = new Licencja(IdDemo, EmailDemo, RodzinaProduktu.DorvaTor, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}

			//PP prosteZlecenia
			if (!string.IsNullOrWhiteSpace(Instance.KluczLicencyjnyProsteZlecenia))
			{
				// With no ProsteZlecenia key, neither branch assigns anything, so on a fresh load
				// LicencjaProsteZlecenia stays null and CzyTrybDemoProsteZlecenia reports demo.
				LicencjaProsteZlecenia = new Licencja(KluczLicencyjnyProsteZlecenia, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}
			if (!string.IsNullOrWhiteSpace(KluczLicencyjnyS2Sgt))
			{
				LicencjaS2Sgt = new Licencja(KluczLicencyjnyS2Sgt, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}
			else
			{
				// Whenever the S2Sgt key is blank, the factory result replaces any earlier S2Sgt
				// licence, and the same holds for each GetPusta branch below.
				LicencjaS2Sgt = LicencjaFactory.GetPusta(RodzinaProduktu.S2Sgt, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}
			if (!string.IsNullOrWhiteSpace(KluczLicencyjnyMagazyn))//Sugt Magazyn
			{
				LicencjaSubiektGtMagazyn = new Licencja(KluczLicencyjnyMagazyn, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}
			else
			{
				LicencjaSubiektGtMagazyn = LicencjaFactory.GetPusta(RodzinaProduktu.SubiektGtMagazyn, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}
			if (!string.IsNullOrWhiteSpace(KluczLicencyjnySubiektNexoMagazyn))//Subiekt Nexo Magazyn
			{
				LicencjaSubiektNexoMagazyn = new Licencja(KluczLicencyjnySubiektNexoMagazyn, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}
			else
			{
				LicencjaSubiektNexoMagazyn = LicencjaFactory.GetPusta(RodzinaProduktu.SubiektNexoMagazyn, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}
			if (!string.IsNullOrWhiteSpace(KluczLicencyjnyWydania))
			{
				LicencjaWydania = new Licencja(KluczLicencyjnyWydania, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}
			else
			{
				LicencjaWydania = LicencjaFactory.GetPusta(RodzinaProduktu.Wydania, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}
			if (!string.IsNullOrWhiteSpace(KluczLicencyjnyPrzyjecia))
			{
				LicencjaPrzyjecia = new Licencja(KluczLicencyjnyPrzyjecia, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}
			else
			{
				LicencjaPrzyjecia = LicencjaFactory.GetPusta(RodzinaProduktu.Przyjecia, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}
			if (!string.IsNullOrWhiteSpace(KluczLicencyjnyAllegro))
			{
				LicencjaAllegro = new Licencja(KluczLicencyjnyAllegro, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}
			else
			{
				// Like the main product, Allegro falls back to a demo licence rather than an empty
				// one. CzyTrybDemo(Zrodlo.Zlecenie) later judges by this licence.
				LicencjaAllegro = new Licencja(IdDemo, EmailDemo, RodzinaProduktu.Allegro, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}
			// There is no else branch, so a blank SuperAdmin key leaves LicencjaSuperAdmin as it
			// was.
			if (!string.IsNullOrWhiteSpace(KluczLicencyjnySuperAdmin))
			{
				LicencjaSuperAdmin = new Licencja(KluczLicencyjnySuperAdmin, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}
			if (!string.IsNullOrWhiteSpace(KluczLicencyjnyEtykietator))
			{
				LicencjaEtykietator = new Licencja(KluczLicencyjnyEtykietator, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}
			else
			{
				LicencjaEtykietator = LicencjaFactory.GetPusta(RodzinaProduktu.Etykietator, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}
			if (!string.IsNullOrWhiteSpace(KluczLicencyjnyAutoTask))
			{
				LicencjaAutoTask = new Licencja(KluczLicencyjnyAutoTask, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}
			else
			{
				LicencjaAutoTask = LicencjaFactory.GetPusta(RodzinaProduktu.AutoTask, nazwaProgramu, wersjaProgramu, dataPublikacji);
			}
		}

		/// <summary>
		/// Stores a licence under the product it names. The key goes to the saved key property, the
		/// object goes to the runtime licence property, and then the whole settings object is saved
		/// and the feature set rebuilt. A product that matches no branch changes nothing but is
		/// still saved and refreshed. A null licencja throws at the first Produkt read. All writes
		/// go through Instance, the shared object.
		/// </summary>
		public void ZapiszLicencje(Licencja licencja)
		{
			if (licencja.Produkt == RodzinaProduktu.DorvaTor)
			{
				Instance.KluczLicencyjny = licencja.Klucz;
				Instance.LicencjaDorvaTor = licencja;
			}
			else if (licencja.Produkt == RodzinaProduktu.ProsteZlecneia)
			{
				Instance.KluczLicencyjnyProsteZlecenia = licencja.Klucz;
				Instance.LicencjaProsteZlecenia = licencja;
			}
			else if (licencja.Produkt == RodzinaProduktu.S2Sgt)
			{
				Instance.KluczLicencyjnyS2Sgt = licencja.Klucz;
				Instance.LicencjaS2Sgt = licencja;
			}
			else if (licencja.Produkt == RodzinaProduktu.SubiektGtMagazyn)
			{
				Instance.KluczLicencyjnyMagazyn = licencja.Klucz;
				Instance.LicencjaSubiektGtMagazyn = licencja;
			}
			else if (licencja.Produkt == RodzinaProduktu.SubiektNexoMagazyn)
			{
				Instance.KluczLicencyjnySubiektNexoMagazyn = licencja.Klucz;
				Instance.LicencjaSubiektNexoMagazyn = licencja;
			}
			else if (licencja.Produkt == RodzinaProduktu.Wydania)
			{
				Instance.KluczLicencyjnyWydania = licencja.Klucz;
				Instance.LicencjaWydania = licencja;
			}
			else if (licencja.Produkt == RodzinaProduktu.Przyjecia)
			{
				Instance.KluczLicencyjnyPrzyjecia = licencja.Klucz;
				Instance.LicencjaPrzyjecia = licencja;
			}
			else if (licencja.Produkt == RodzinaProduktu.Allegro)
			{
				Instance.KluczLicencyjnyAllegro = licencja.Klucz;
				Instance.LicencjaAllegro = licencja;
			}
			else if (licencja.Produkt == RodzinaProduktu.SuperAdmin)
			{
				Instance.KluczLicencyjnySuperAdmin = licencja.Klucz;
				Instance.LicencjaSuperAdmin = licencja;
			}
			else if (licencja.Produkt == RodzinaProduktu.Etykietator)
			{
				Instance.KluczLicencyjnyEtykietator = licencja.Klucz;
				Instance.LicencjaEtykietator = licencja;
			}
			else if (licencja.Produkt == RodzinaProduktu.AutoTask)
			{
				Instance.KluczLicencyjnyAutoTask = licencja.Klucz;
				Instance.LicencjaAutoTask = licencja;
			}
			// Saving before the refresh does not affect the file, because FunkcjeWWersjach is
			// XmlIgnore. The key set above is what gets saved, so on the next start UtworzLicencje
			// can rebuild the licence from it.
			Instance.Zapisz();
			Instance.OdswiezDostepneFunkcjonalnosci();
		}

		/// <summary>
		/// Recomputes FunkcjeWWersjach from the licences that exist and report CzyAktywna. The ?.
		/// == true form counts a null licence as inactive instead of throwing. Only the licences
		/// tested in this list feed the feature set.
		/// </summary>
		public void OdswiezDostepneFunkcjonalnosci()
		{
			List<IDaneLicencjiDoWersjonowania> licencje = new List<IDaneLicencjiDoWersjonowania>();
			if (LicencjaDorvaTor?.CzyAktywna == true)
				licencje.Add(LicencjaDorvaTor);
			if (LicencjaProsteZlecenia?.CzyAktywna == true)
				licencje.Add(LicencjaProsteZlecenia);
			if (LicencjaSubiektGtMagazyn?.CzyAktywna == true)
				licencje.Add(LicencjaSubiektGtMagazyn);
			if (LicencjaSubiektNexoMagazyn?.CzyAktywna == true)
				licencje.Add(LicencjaSubiektNexoMagazyn);
			if (LicencjaWydania?.CzyAktywna == true)
				licencje.Add(LicencjaWydania);
			if (LicencjaPrzyjecia?.CzyAktywna == true)
				licencje.Add(LicencjaPrzyjecia);
			if (LicencjaAllegro?.CzyAktywna == true)
				licencje.Add(LicencjaAllegro);
			if (LicencjaSuperAdmin?.CzyAktywna == true)
				licencje.Add(LicencjaSuperAdmin);
			if (LicencjaEtykietator?.CzyAktywna == true)
				licencje.Add(LicencjaEtykietator);
			if (LicencjaAutoTask?.CzyAktywna == true)
				licencje.Add(LicencjaAutoTask);

			// With no active licence, the feature set becomes a default-constructed
			// FunkcjeWWersjachProduktu rather than null. Example: if only LicencjaAllegro is
			// active, a one-element list is passed to Odczytaj.
			if (licencje.Any())
			{
				FunkcjeWWersjach = FunkcjeWWersjachProduktu.Odczytaj(licencje);
			}
			else
			{
				FunkcjeWWersjach = new FunkcjeWWersjachProduktu();
			}
		}

		/// <summary>
		/// The setter is private and OdswiezDostepneFunkcjonalnosci is its only caller, so
		/// refreshing is the only way to change which features are enabled.
		/// </summary>
		[XmlIgnore]
		public FunkcjeWWersjachProduktu FunkcjeWWersjach
		{
			get { return _funkcjeWWersjach; }
			private set
			{
				if (!Equals(_funkcjeWWersjach, value))
				{
					_funkcjeWWersjach = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(FunkcjeWWersjach)));
				}
			}
		}

		/// <summary>
		/// The setter is private. UstawTrybPracy is its only caller and only ever stores a user
		/// whose DaneUzytkownika is not null.
		/// </summary>
		[XmlIgnore]
		public UprawnieniaUzytkownika ZalogowanyUzytkownik
		{
			get { return _zalogowanyUzytkownik; }
			private set
			{
				if (!Equals(_zalogowanyUzytkownik, value))
				{
					_zalogowanyUzytkownik = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZalogowanyUzytkownik)));
				}
			}
		}

		/// <summary>
		/// Function list for the logged-in user. It may be null or empty for an administrator,
		/// because UstawTrybPracy demands a non-empty list only from non-administrators.
		/// </summary>
		[XmlIgnore]
		public List<Funkcja> FunkcjeAplikacji
		{
			get { return _funkcjeAplikacji; }
			private set
			{
				if (!Equals(_funkcjeAplikacji, value))
				{
					_funkcjeAplikacji = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(FunkcjeAplikacji)));
				}
			}
		}

		/// <summary>
		/// Private property that still raises a change event. UstawTrybPracy sets it, and only
		/// GetIdProfilu reads it.
		/// </summary>
		[XmlIgnore]
		private ProfilUstawien ProfilUstawien
		{
			get { return _profilUstawien; }
			set
			{
				if (!Equals(_profilUstawien, value))
				{
					_profilUstawien = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(ProfilUstawien)));
				}
			}
		}

		/// <summary>
		/// Only SetStanowiskoPracy sets this. Null means no workstation has been chosen, and the
		/// getters then return 0 or an empty string.
		/// </summary>
		[XmlIgnore]
		private WartoscSlownika StanowiskoPracy
		{
			get { return _stanowiskoPracy; }
			set
			{
				if (!Equals(_stanowiskoPracy, value))
				{
					_stanowiskoPracy = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(StanowiskoPracy)));
				}
			}
		}


		/// <summary>
		/// Internal list with a private setter. UstawWersjeTaskCentre creates it and appends to it
		/// in place; appending raises no PropertyChanged, because only replacing the list goes
		/// through this setter.
		/// </summary>
		[XmlIgnore]
		internal List<ParametrSystemowy> Parametry
		{
			get { return _parametry; }
			private set
			{
				if (!Equals(_parametry, value))
				{
					_parametry = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(Parametry)));
				}
			}
		}

		/// <summary>
		/// The flag properties from here on share one pattern: compare with the field, store the
		/// value, then raise PropertyChanged with the property's name. Setting the same value again
		/// raises nothing.
		/// </summary>
		public bool WlaczoneSelloPaczki
		{
			get { return _wlaczoneSelloPaczki; }
			set
			{
				if (_wlaczoneSelloPaczki != value)
				{
					_wlaczoneSelloPaczki = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczoneSelloPaczki)));
				}
			}
		}

		public bool WlaczoneSelloListyWysylkowe
		{
			get { return _wlaczoneSelloListyWysylkowe; }
			set
			{
				if (_wlaczoneSelloListyWysylkowe != value)
				{
					_wlaczoneSelloListyWysylkowe = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczoneSelloListyWysylkowe)));
				}
			}
		}

		public bool WlaczonySubiektNexo
		{
			get { return _wlaczonySubiektNexo; }
			set
			{
				if (_wlaczonySubiektNexo != value)
				{
					_wlaczonySubiektNexo = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonySubiektNexo)));
				}
			}
		}
		public bool WlaczonySubiektNexoMagazyn //Nexo
		{
			get { return _wlaczonySubiektNexoMagazyn; }
			set
			{
				if (_wlaczonySubiektNexoMagazyn != value)
				{
					_wlaczonySubiektNexoMagazyn = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonySubiektNexoMagazyn)));
				}
			}
		}
		public bool WlaczonySubiektGT
		{
			get { return _wlaczonySubiektGT; }
			set
			{
				if (_wlaczonySubiektGT != value)
				{
					_wlaczonySubiektGT = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonySubiektGT)));
				}
			}
		}
		public bool WlaczonySubiektGTPobrania
		{
			get { return _wlaczonySubiektGTPobrania; }
			set
			{
				if (_wlaczonySubiektGTPobrania != value)
				{
					_wlaczonySubiektGTPobrania = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonySubiektGTPobrania)));
				}
			}
		}
		public bool WlaczonaKompletacjaZMagazynu
		{
			get { return _wlaczonaKompletacjaZMagazynu; }
			set
			{
				if (_wlaczonaKompletacjaZMagazynu != value)
				{
					_wlaczonaKompletacjaZMagazynu = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonaKompletacjaZMagazynu)));
				}
			}
		}
		public bool WlaczonyWfMag
		{
			get { return _wlaczonyWfMag; }
			set
			{
				if (_wlaczonyWfMag != value)
				{
					_wlaczonyWfMag = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyWfMag)));
				}
			}
		}

		public bool WlaczoneInneZrodlo
		{
			get { return _wlaczoneInneZrodlo; }
			set
			{
				if (_wlaczoneInneZrodlo != value)
				{
					_wlaczoneInneZrodlo = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczoneInneZrodlo)));
				}
			}
		}

		public bool WlaczoneAllegroTransakcje
		{
			get { return _wlaczoneAllegroTransakcje; }
			set
			{
				if (_wlaczoneAllegroTransakcje != value)
				{
					_wlaczoneAllegroTransakcje = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczoneAllegroTransakcje)));
				}
			}
		}

		public bool WlaczoneWydania
		{
			get { return _wlaczoneWydania; }
			set
			{
				if (_wlaczoneWydania != value)
				{
					_wlaczoneWydania = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczoneWydania)));
				}
			}
		}

		public bool WlaczonePrzyjecia
		{
			get { return _wlaczonePrzyjecia; }
			set
			{
				if (_wlaczonePrzyjecia != value)
				{
					_wlaczonePrzyjecia = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonePrzyjecia)));
				}
			}
		}

		public bool WlaczonaApaczka
		{
			get { return _wlaczonaApaczka; }
			set
			{
				if (_wlaczonaApaczka != value)
				{
					_wlaczonaApaczka = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonaApaczka)));
				}
			}
		}
		public bool WlaczonyCzechLogistic
		{
			get { return _wlaczonyCzechLogistic; }
			set
			{
				if (_wlaczonyCzechLogistic != value)
				{
					_wlaczonyCzechLogistic = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyCzechLogistic)));
				}
			}
		}
		public bool WlaczonyFedEx
		{
			get { return _wlaczonyFedEx; }
			set
			{
				if (_wlaczonyFedEx != value)
				{
					_wlaczonyFedEx = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyFedEx)));
				}
			}
		}
		public bool WlaczonyTba
		{
			get { return _wlaczonyTba; }
			set
			{
				if (_wlaczonyTba != value)
				{
					_wlaczonyTba = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyTba)));
				}
			}
		}
		public bool WlaczonyDeltaKurier
		{
			get { return _wlaczonyDeltaKurier; }
			set
			{
				if (_wlaczonyDeltaKurier != value)
				{
					_wlaczonyDeltaKurier = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyDeltaKurier)));
				}
			}
		}
		/// <summary>
		/// The property is named WlaczonyDPD while its field is _wlaczonyDpd. The event carries the
		/// property name, which is what bindings match on.
		/// </summary>
		public bool WlaczonyDPD
		{
			get { return _wlaczonyDpd; }
			set
			{
				if (_wlaczonyDpd != value)
				{
					_wlaczonyDpd = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyDPD)));
				}
			}
		}
		public bool WlaczonyDsv
		{
			get { return _wlaczonyDsv; }
			set
			{
				if (_wlaczonyDsv != value)
				{
					_wlaczonyDsv = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyDsv)));
				}
			}
		}
		public bool WlaczonaPocztaPolska
		{
			get { return _wlaczonaPocztaPolska; }
			set
			{
				if (_wlaczonaPocztaPolska != value)
				{
					_wlaczonaPocztaPolska = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonaPocztaPolska)));
				}
			}
		}
		public bool WlaczonyPostInternational
		{
			get { return _wlaczonyPostInternational; }
			set
			{
				if (_wlaczonyPostInternational != value)
				{
					_wlaczonyPostInternational = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyPostInternational)));
				}
			}
		}
		public bool WlaczonyInPostKurier
		{
			get { return _wlaczonyInPostKurier; }
			set
			{
				if (_wlaczonyInPostKurier != value)
				{
					_wlaczonyInPostKurier = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyInPostKurier)));
				}
			}
		}
		public bool WlaczonyInPostShipX
		{
			get { return _wlaczonyInPostShipX; }
			set
			{
				if (_wlaczonyInPostShipX != value)
				{
					_wlaczonyInPostShipX = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyInPostShipX)));
				}
			}
		}
		public bool WlaczonyJasFbg
		{
			get { return _wlaczonyJasFbg; }
			set
			{
				if (_wlaczonyJasFbg != value)
				{
					_wlaczonyJasFbg = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyJasFbg)));
				}
			}
		}
		public bool WlaczonyPacketa
		{
			get { return _wlaczonyPacketa; }
			set
			{
				if (_wlaczonyPacketa != value)
				{
					_wlaczonyPacketa = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyPacketa)));
				}
			}
		}
		public bool WlaczonePaczkomaty
		{
			get { return _wlaczonePaczkomaty; }
			set
			{
				if (_wlaczonePaczkomaty != value)
				{
					_wlaczonePaczkomaty = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonePaczkomaty)));
				}
			}
		}
		public bool WlaczonyPatronService
		{
			get { return _wlaczonyPatronService; }
			set
			{
				if (_wlaczonyPatronService != value)
				{
					_wlaczonyPatronService = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyPatronService)));
				}
			}
		}
		public bool WlaczonaPaczkaWRuch
		{
			get { return _wlaczonaPaczkaWRuch; }
			set
			{
				if (_wlaczonaPaczkaWRuch != value)
				{
					_wlaczonaPaczkaWRuch = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonaPaczkaWRuch)));
				}
			}
		}
		public bool WlaczonyPharmalink
		{
			get { return _wlaczonyPharmalink; }
			set
			{
				if (_wlaczonyPharmalink != value)
				{
					_wlaczonyPharmalink = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyPharmalink)));
				}
			}
		}
		public bool WlaczonyPolkurier
		{
			get { return _wlaczonyPolkurier; }
			set
			{
				if (_wlaczonyPolkurier != value)
				{
					_wlaczonyPolkurier = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyPolkurier)));
				}
			}
		}
		public bool WlaczonySuus
		{
			get { return _wlaczonySuus; }
			set
			{
				if (_wlaczonySuus != value)
				{
					_wlaczonySuus = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonySuus)));
				}
			}
		}
		public bool WlaczonyRhenus
		{
			get { return _wlaczonyRhenus; }
			set
			{
				if (_wlaczonyRhenus != value)
				{
					_wlaczonyRhenus = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyRhenus)));
				}
			}
		}

		public bool CzyRabenDostepny
		{
			get { return _czyRabenDostepny; }
			set
			{
				if (_czyRabenDostepny != value)
				{
					_czyRabenDostepny = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyRabenDostepny)));
				}
			}
		}
		public bool WlaczonyRaben
		{
			get { return _wlaczonyRaben; }
			set
			{
				if (_wlaczonyRaben != value)
				{
					_wlaczonyRaben = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyRaben)));
				}
			}
		}
		public bool WlaczonyEurohermes
		{
			get { return _wlaczonyEurohermes; }
			set
			{
				if (_wlaczonyEurohermes != value)
				{
					_wlaczonyEurohermes = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyEurohermes)));
				}
			}
		}
		public bool WlaczonyGeis
		{
			get { return _wlaczonyGeis; }
			set
			{
				if (_wlaczonyGeis != value)
				{
					_wlaczonyGeis = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyGeis)));
				}
			}
		}
		public bool WlaczonyGls
		{
			get { return _wlaczonyGls; }
			set
			{
				if (_wlaczonyGls != value)
				{
					_wlaczonyGls = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyGls)));
				}
			}
		}
		public bool WlaczonyGlsCz
		{
			get { return _wlaczonyGlsCz; }
			set
			{
				if (_wlaczonyGlsCz != value)
				{
					_wlaczonyGlsCz = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyGlsCz)));
				}
			}
		}
		public bool WlaczonyGlsDe
		{
			get { return _wlaczonyGlsDe; }
			set
			{
				if (_wlaczonyGlsDe != value)
				{
					_wlaczonyGlsDe = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyGlsDe)));
				}
			}
		}
		public bool WlaczonyGlsHu
		{
			get { return _wlaczonyGlsHu; }
			set
			{
				if (_wlaczonyGlsHu != value)
				{
					_wlaczonyGlsHu = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyGlsHu)));
				}
			}
		}
		public bool WlaczonyGlsRo
		{
			get { return _wlaczonyGlsRo; }
			set
			{
				if (_wlaczonyGlsRo != value)
				{
					_wlaczonyGlsRo = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyGlsRo)));
				}
			}
		}
		public bool WlaczonyGlsSk
		{
			get { return _wlaczonyGlsSk; }
			set
			{
				if (_wlaczonyGlsSk != value)
				{
					_wlaczonyGlsSk = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyGlsSk)));
				}
			}
		}
		public bool WlaczonyDhl24
		{
			get { return _wlaczonyDhl24; }
			set
			{
				if (_wlaczonyDhl24 != value)
				{
					_wlaczonyDhl24 = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyDhl24)));
				}
			}
		}
		public bool WlaczonyDhlParcelShop
		{
			get { return _wlaczonyDhlParcelShop; }
			set
			{
				if (_wlaczonyDhlParcelShop != value)
				{
					_wlaczonyDhlParcelShop = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyDhlParcelShop)));
				}
			}
		}
		public bool WlaczonyOlzaLogistic
		{
			get { return _wlaczonyOlzaLogistic; }
			set
			{
				if (_wlaczonyOlzaLogistic != value)
				{
					_wlaczonyOlzaLogistic = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyOlzaLogistic)));
				}
			}
		}
		public bool WlaczonyOmnisell
		{
			get { return _wlaczonyOmnisell; }
			set
			{
				if (_wlaczonyOmnisell != value)
				{
					_wlaczonyOmnisell = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyOmnisell)));
				}
			}
		}
		public bool WlaczonyPekaes
		{
			get { return _wlaczonyPekaes; }
			set
			{
				if (_wlaczonyPekaes != value)
				{
					_wlaczonyPekaes = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyPekaes)));
				}
			}
		}
		public bool WlaczonySwiatPrzesylek
		{
			get { return _wlaczonySwiatPrzesylek; }
			set
			{
				if (_wlaczonySwiatPrzesylek != value)
				{
					_wlaczonySwiatPrzesylek = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonySwiatPrzesylek)));
				}
			}
		}
		public bool WlaczonySchenker
		{
			get { return _wlaczonySchenker; }
			set
			{
				if (_wlaczonySchenker != value)
				{
					_wlaczonySchenker = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonySchenker)));
				}
			}
		}
		public bool WlaczonySkyLogistic
		{
			get { return _wlaczonySkyLogistic; }
			set
			{
				if (_wlaczonySkyLogistic != value)
				{
					_wlaczonySkyLogistic = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonySkyLogistic)));
				}
			}
		}
		public bool WlaczonyUps
		{
			get { return _wlaczonyUps; }
			set
			{
				if (_wlaczonyUps != value)
				{
					_wlaczonyUps = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyUps)));
				}
			}
		}
		public bool WlaczonyWza
		{
			get { return _wlaczonyWza; }
			set
			{
				if (_wlaczonyWza != value)
				{
					_wlaczonyWza = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyWza)));
				}
			}
		}
		public bool WlaczonyInnyPrzewoznik
		{
			get { return _wlaczonyInnyPrzewoznik; }
			set
			{
				if (_wlaczonyInnyPrzewoznik != value)
				{
					_wlaczonyInnyPrzewoznik = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonyInnyPrzewoznik)));
				}
			}
		}

		public bool WlaczoneZlecenia
		{
			get { return _wlaczoneZlecenia; }
			set
			{
				if (_wlaczoneZlecenia != value)
				{
					_wlaczoneZlecenia = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczoneZlecenia)));
				}
			}
		}
		public bool WlaczeniKontrahenci
		{
			get { return _wlaczeniKontrahenci; }
			set
			{
				if (_wlaczeniKontrahenci != value)
				{
					_wlaczeniKontrahenci = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczeniKontrahenci)));
				}
			}
		}

		public bool WlaczenyAsortyment
		{
			get { return _wlaczenyAsortyment; }
			set
			{
				if (_wlaczenyAsortyment != value)
				{
					_wlaczenyAsortyment = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczenyAsortyment)));
				}
			}
		}

		public bool WlaczoneOpakowania
		{
			get { return _wlaczoneOpakowania; }
			set
			{
				if (_wlaczoneOpakowania != value)
				{
					_wlaczoneOpakowania = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczoneOpakowania)));
				}
			}
		}

		public bool WlaczoneDostawy
		{
			get { return _wlaczoneDostawy; }
			set
			{
				if (_wlaczoneDostawy != value)
				{
					_wlaczoneDostawy = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczoneDostawy)));
				}
			}
		}
		public bool WlaczonaBiblioteka
		{
			get { return _wlaczonaBiblioteka; }
			set
			{
				if (_wlaczonaBiblioteka != value)
				{
					_wlaczonaBiblioteka = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonaBiblioteka)));
				}
			}
		}

		public bool WlaczonePowiadomienia
		{
			get { return _wlaczonePowiadomienia; }
			set
			{
				if (_wlaczonePowiadomienia != value)
				{
					_wlaczonePowiadomienia = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonePowiadomienia)));
				}
			}
		}
		public bool WlaczonaHistoria
		{
			get { return _wlaczonaHistoria; }
			set
			{
				if (_wlaczonaHistoria != value)
				{
					_wlaczonaHistoria = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonaHistoria)));
				}
			}
		}

		public bool WlaczoneRaporty
		{
			get { return _wlaczoneRaporty; }
			set
			{
				if (_wlaczoneRaporty != value)
				{
					_wlaczoneRaporty = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczoneRaporty)));
				}
			}
		}

		public bool WlaczoneRozliczaniePobran
		{
			get { return _wlaczoneRozliczaniePobran; }
			set
			{
				if (_wlaczoneRozliczaniePobran != value)
				{
					_wlaczoneRozliczaniePobran = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczoneRozliczaniePobran)));
				}
			}
		}



		/// <summary>
		/// The constructor turns this on. Odczytaj re-forces three other switches after loading,
		/// but not this one, so a value read from the file is kept.
		/// </summary>
		public bool WlaczonaAdministracja
		{
			get { return _wlaczonaAdministracja; }
			set
			{
				if (_wlaczonaAdministracja != value)
				{
					_wlaczonaAdministracja = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonaAdministracja)));
				}
			}
		}

		public bool BlokujEksportPobraniowejJakoNiePobraniowa
		{
			get { return _blokujEksportPobraniowejJakoNiePobraniowa; }
			set
			{
				if (_blokujEksportPobraniowejJakoNiePobraniowa != value)
				{
					_blokujEksportPobraniowejJakoNiePobraniowa = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(BlokujEksportPobraniowejJakoNiePobraniowa)));
				}
			}
		}

		public bool OstrzegajPrzedEksportemPobraniowejJakoNiePobraniowa
		{
			get { return _ostrzegajPrzedEksportemPobraniowejJakoNiePobraniowa; }
			set
			{
				if (_ostrzegajPrzedEksportemPobraniowejJakoNiePobraniowa != value)
				{
					_ostrzegajPrzedEksportemPobraniowejJakoNiePobraniowa = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(OstrzegajPrzedEksportemPobraniowejJakoNiePobraniowa)));
				}
			}
		}

		public bool PytanieoPonowneNadanieDomyslneTak
		{
			get { return _pytanieoPonowneNadanieDomyslneTak; }
			set
			{
				if (_pytanieoPonowneNadanieDomyslneTak != value)
				{
					_pytanieoPonowneNadanieDomyslneTak = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(PytanieoPonowneNadanieDomyslneTak)));
				}
			}
		}

		public bool PytanieoPonowneNadanieDomyslneNie
		{
			get { return _pytanieoPonowneNadanieDomyslneNie; }
			set
			{
				if (_pytanieoPonowneNadanieDomyslneNie != value)
				{
					_pytanieoPonowneNadanieDomyslneNie = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(PytanieoPonowneNadanieDomyslneNie)));
				}
			}
		}

		/// <summary>
		/// Aktywny temat programu
		/// </summary>
		public RodzajSkorki Skorka
		{
			get { return _skorka; }
			set
			{
				if (_skorka != value)
				{
					_skorka = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(Skorka)));
				}
			}
		}

		/// <summary>
		/// Id demo wpisany przy pierwszej instalacji
		/// </summary>
		public int IdDemo
		{
			// UtworzLicencje uses this together with EmailDemo to build demo licences for the main
			// product and Allegro when their keys are blank. It holds 0 until a value is entered.
			get { return _idDemo; }
			set
			{
				if (_idDemo != value)
				{
					_idDemo = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdDemo)));
				}
			}
		}

		/// <summary>
		/// email wpisany przy pierwszej instalacji
		/// </summary>
		public string EmailDemo
		{
			get { return _emailDemo; }
			set
			{
				if (!string.Equals(_emailDemo, value, StringComparison.Ordinal))
				{
					_emailDemo = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(EmailDemo)));
				}
			}
		}
		/// <summary>
		/// czy zapisywać kopie cedek etykiet w pdfie na dysku
		/// </summary>
		public SposobZapisuEtykiety SposobZapisuKopiiEtykiety
		{
			get { return _sposobZapisuKopiiEtykiety; }
			set
			{
				if (_sposobZapisuKopiiEtykiety != value)
				{
					_sposobZapisuKopiiEtykiety = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(SposobZapisuKopiiEtykiety)));
				}
			}
		}

		/// <summary>
		/// Sciezka zpaisu kopii etykiet w pdfie
		/// </summary>
		public string SciezkaZapisuKopiiEtykiety
		{
			get { return _sciezkaZapisuKopiiEtykiety; }
			set
			{
				if (!string.Equals(_sciezkaZapisuKopiiEtykiety, value, StringComparison.Ordinal))
				{
					_sciezkaZapisuKopiiEtykiety = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(SciezkaZapisuKopiiEtykiety)));
				}
			}
		}

		/// <summary>
		/// After every load, Odczytaj forces this and the next two switches to true.
		/// UstawWersjeTaskCentre may then set them from TaskCentre parameters. A value saved as
		/// false therefore does not last past a restart.
		/// </summary>
		public bool WlaczoneUstawienia
		{
			get { return _wlaczoneUstawienia; }
			set
			{
				if (_wlaczoneUstawienia != value)
				{
					_wlaczoneUstawienia = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczoneUstawienia)));
				}
			}
		}

		public bool WlaczoneZapisywanieWygladu
		{
			get { return _wlaczoneZapisywanieWygladu; }
			set
			{
				if (_wlaczoneZapisywanieWygladu != value)
				{
					_wlaczoneZapisywanieWygladu = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczoneZapisywanieWygladu)));
				}
			}
		}

		public bool WlaczonaAdministracjaModulami
		{
			get { return _wlaczonaAdministracjaModulami; }
			set
			{
				if (_wlaczonaAdministracjaModulami != value)
				{
					_wlaczonaAdministracjaModulami = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczonaAdministracjaModulami)));
				}
			}
		}

		/// <summary>
		/// program do wyświetlenia wydruku pdf
		/// </summary>
		public DaneProgramuPdf ProgramDoWydruku
		{
			// This property has no XmlIgnore, so the chosen viewer is saved. The constructor's
			// default applies whenever a fresh object is created.
			get { return _programDoWydruku; }
			set
			{
				if (!Equals(_programDoWydruku, value))
				{
					_programDoWydruku = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(ProgramDoWydruku)));
				}
			}
		}

		/// <summary>
		/// interwał interwał usuwania wydruków
		/// </summary>
		public int LiczbaDniPoKtorychUsuwacWydruki
		{
			// The constructor sets both day counts to 180. Nothing here checks the range, so 0 or
			// a negative value is stored as given.
			get { return _liczbaDniPoKtorychUsuwacWydruki; }
			set
			{
				if (_liczbaDniPoKtorychUsuwacWydruki != value)
				{
					_liczbaDniPoKtorychUsuwacWydruki = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaDniPoKtorychUsuwacWydruki)));
				}
			}
		}

		/// <summary>
		/// interwał interwał usuwania logów
		/// </summary>
		public int LiczbaDniPoKtorychUsuwacLogi
		{
			get { return _liczbaDniPoKtorychUsuwacLogi; }
			set
			{
				if (_liczbaDniPoKtorychUsuwacLogi != value)
				{
					_liczbaDniPoKtorychUsuwacLogi = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaDniPoKtorychUsuwacLogi)));
				}
			}
		}

		public bool UruchamiajZmaksymalizowany
		{
			get { return _uruchamiajZmaksymalizowany; }
			set
			{
				if (_uruchamiajZmaksymalizowany != value)
				{
					_uruchamiajZmaksymalizowany = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(UruchamiajZmaksymalizowany)));
				}
			}
		}

		public bool MenuPoLewejStronie
		{
			get { return _menuPoLewejStronie; }
			set
			{
				if (_menuPoLewejStronie != value)
				{
					_menuPoLewejStronie = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(MenuPoLewejStronie)));
				}
			}
		}

		/// <summary>
		/// Runtime-only service reference, kept out of the XML, so it must be assigned again in
		/// every process.
		/// </summary>
		[XmlIgnore]
		public IZapisywanieDanychListu ZapisywarkaDanychListu
		{
			get { return _zapisywarkaDanychListu; }
			set
			{
				if (!Equals(_zapisywarkaDanychListu, value))
				{
					_zapisywarkaDanychListu = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapisywarkaDanychListu)));
				}
			}
		}

		/// <summary>
		/// True only when all six keys read here are null, empty or whitespace: main, Allegro,
		/// Subiekt GT Magazyn, Subiekt nexo Magazyn, S2Sgt and Etykietator. The ProsteZlecenia,
		/// SuperAdmin, AutoTask, Wydania and Przyjecia keys are ignored, so with only a Wydania key
		/// it still returns true. The setters of the six keys raise a change event for this
		/// read-only property.
		/// </summary>
		public bool CzyBrakKluczy
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(KluczLicencyjny))
				{
					return false;
				}
				if (!string.IsNullOrWhiteSpace(KluczLicencyjnyAllegro))
				{
					return false;
				}
				if (!string.IsNullOrWhiteSpace(KluczLicencyjnyMagazyn))
				{
					return false;
				}
				if (!string.IsNullOrWhiteSpace(KluczLicencyjnySubiektNexoMagazyn))
				{
					return false;
				}
				if (!string.IsNullOrWhiteSpace(KluczLicencyjnyS2Sgt))
				{
					return false;
				}
				if (!string.IsNullOrWhiteSpace(KluczLicencyjnyEtykietator))
				{
					return false;
				}
				return true;
			}
		}

		public bool WsparcieDlaCzytnikowEkranu
		{
			get { return _wsparcieDlaCzytnikowEkranu; }
			set
			{
				if (_wsparcieDlaCzytnikowEkranu != value)
				{
					_wsparcieDlaCzytnikowEkranu = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WsparcieDlaCzytnikowEkranu)));
				}
			}
		}

		public bool NiePokazujNowosciNaStarcie
		{
			get { return _niePokazujNowosciNaStarcie; }
			set
			{
				if (_niePokazujNowosciNaStarcie != value)
				{
					_niePokazujNowosciNaStarcie = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(NiePokazujNowosciNaStarcie)));
				}
			}
		}

		/// <summary>
		/// XmlIgnore keeps this out of the file, so every process starts with false until code sets
		/// it.
		/// </summary>
		[XmlIgnore]
		public bool UruchomienieZParametrow
		{
			get { return _uruchomienieZParametrow; }
			set
			{
				if (_uruchomienieZParametrow != value)
				{
					_uruchomienieZParametrow = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(UruchomienieZParametrow)));
				}
			}
		}

		public NosnikiPPMag IntegracjaPPMag
		{
			get { return _integracjaPPMag; }
			set
			{
				if (!Equals(_integracjaPPMag, value))
				{
					_integracjaPPMag = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(IntegracjaPPMag)));
				}
			}
		}
		#endregion

		/// <summary>
		/// Lazy, locked access to the shared object. The lock is taken on every read, not only the
		/// first, so the null test and the load happen as one step. The first read calls Odczytaj,
		/// which reads the file; if that throws, _instancja stays null and the next read tries
		/// again.
		/// </summary>
		public static AdminPrefs Instance
		{
			get
			{
				lock (_lock)
				{
					if (_instancja == null)
					{
						_instancja = Odczytaj();
					}
					return _instancja;
				}		
			}
		}


		/// <summary>
		/// Konstruktor prywatny
		/// </summary>
		private AdminPrefs()
		{
			// These are the values a brand-new object starts with. The setters raise
			// PropertyChanged, but no handler can be attached yet inside the constructor, so
			// nothing is notified.
			WlaczonaHistoria = true;
			WlaczonaAdministracja = true;
			WlaczoneUstawienia = true;
			WlaczonaAdministracjaModulami = true;
			WlaczoneZapisywanieWygladu = true;

			WlaczoneUstawienia = true;
			WlaczonaAdministracjaModulami = true;
			WlaczoneZapisywanieWygladu = true;

			// The default PDF viewer is SumatraPDF.exe in the application base directory.
			// Path.Combine only builds the path and does not check that the file exists.
			ProgramDoWydruku = new DaneProgramuPdf()
			{
				Rodzaj = RodzajProgramuPdf.SumatraPdf,
				SciezkaDoPlikuExe = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SumatraPDF.exe")
			};
			LiczbaDniPoKtorychUsuwacWydruki = 180;
			LiczbaDniPoKtorychUsuwacLogi = 180;

			// Only the Tak default is set here; PytanieoPonowneNadanieDomyslneNie keeps its false
			// field default, and neither setter changes the other.
			PytanieoPonowneNadanieDomyslneTak = true;
		}

		/// <summary>
		/// Demo is the default. This returns false only when an active, non-free licence backs the
		/// source. Magazyn, Allegro, Subiekt (GT, nexo) and WAPRO Mag are judged by the main
		/// licence, Zlecenie by the Allegro licence, and every other source is always demo.
		/// Example: an active DorvaTorFree licence still gives true for Magazyn.
		/// </summary>
		public bool CzyTrybDemo(Zrodlo zrodlo)
		{
			if (zrodlo == Zrodlo.Magazyn || zrodlo == Zrodlo.Allegro || zrodlo == Zrodlo.SubiektGT || zrodlo == Zrodlo.SubiektNexo
				|| zrodlo == Zrodlo.WfMagHand || zrodlo == Zrodlo.WfMagMag || zrodlo == Zrodlo.WfMagZam)
			{
				// Example: an active main licence of any kind other than DorvaTorFree returns
				// false here for all seven listed sources at once.
				if (LicencjaDorvaTor != null && LicencjaDorvaTor.CzyAktywna && LicencjaDorvaTor.RodzajLicencji != RodzajeLicencji.DorvaTorFree)
				{
					return false;
				}
			}
			else if (zrodlo == Zrodlo.Zlecenie)
			{
				if (LicencjaAllegro != null && LicencjaAllegro.CzyAktywna && LicencjaAllegro.RodzajLicencji != RodzajeLicencji.AllegroFree)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Demo unless LicencjaProsteZlecenia exists, is active and is not the free kind. Example:
		/// a null licence, which is what remains after UtworzLicencje when no ProsteZlecenia key is
		/// stored, yields true.
		/// </summary>
		public bool CzyTrybDemoProsteZlecenia
		{
			get
			{
				if (LicencjaProsteZlecenia != null && LicencjaProsteZlecenia.CzyAktywna &&
					LicencjaProsteZlecenia.RodzajLicencji != RodzajeLicencji.ProsteZleceniaFree)
				{
					return false;
				}
				return true;
			}   
		}
		/// <summary>
		/// Writes the whole object to the file named by NAZWA_PLIKU in the main save location,
		/// including the licence keys and flags but not the XmlIgnore members. Licences, the user,
		/// the feature set and the parameters are therefore lost on restart and must be rebuilt by
		/// other calls.
		/// </summary>
		public void Zapisz()
		{
			Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Glowny);
		}

		/// <summary>
		/// Loads the saved settings. A null result, whatever its cause, gives a new object with
		/// constructor defaults.
		/// </summary>
		private static AdminPrefs Odczytaj()
		{
			AdminPrefs instancja;
			instancja = Serializacja.DeSerializeObject<AdminPrefs>(NAZWA_PLIKU, MiejsceZapisu.Glowny);
			if (instancja == null)
			{
				instancja = new AdminPrefs();
			}

			// These three switches are forced on after every load, whether the object was read
			// from the file or freshly made. Only a later setter call, such as one from
			// UstawWersjeTaskCentre, can turn them off.
			instancja.WlaczoneUstawienia = true;
			instancja.WlaczonaAdministracjaModulami = true;
			instancja.WlaczoneZapisywanieWygladu = true;

			return instancja;
		}

		/// <summary>
		/// Switches user control for this session. With kontrola false, the user and function list
		/// are cleared and control is off; every argument except profil is ignored. With kontrola
		/// true, a user with DaneUzytkownika is required, and a non-administrator also needs a
		/// non-empty function list; otherwise KomunikatException is thrown. The profile is assigned
		/// first, so it stays set even when a later check throws.
		/// </summary>
		public void UstawTrybPracy(bool kontrola, UprawnieniaUzytkownika uzytkownik, List<Funkcja> wszystkieFunkcje, ProfilUstawien profil)
		{
			ProfilUstawien = profil;
			if (!kontrola)
			{
				ZalogowanyUzytkownik = null;
				FunkcjeAplikacji = null;
				KontrolaUzytkownikow = false;
			}
			else
			{
				// The ?. test covers both a null user and a user with no data.
				if (uzytkownik?.DaneUzytkownika == null)
				{
					throw new KomunikatException("Brak podanegu użytkownika");
				}

				// Administrators pass even with a null or empty function list, and the list is
				// stored as given.
				if(!uzytkownik.DaneUzytkownika.CzyAdministrator)
				{
					if(wszystkieFunkcje == null || !wszystkieFunkcje.Any())
					{
						throw new KomunikatException("Brak podanych funkcji aplikacji");
					}
				}

				ZalogowanyUzytkownik = uzytkownik;
				FunkcjeAplikacji = wszystkieFunkcje;
				KontrolaUzytkownikow = true;
			}
		}

		/// <summary>
		/// Returns 0 when control is off, when no user is stored, or when the user has no
		/// DaneUzytkownika; 0 stands for no user.
		/// </summary>
		public int GetIdZalogowanego()
		{
			if (KontrolaUzytkownikow && ZalogowanyUzytkownik != null)
				return ZalogowanyUzytkownik.DaneUzytkownika?.ID ?? 0;
			return 0;
		}

		/// <summary>
		/// In the no-user case this returns a fresh, empty DaneUzytkownika instead of null, so
		/// changes made to that object are not kept anywhere.
		/// </summary>
		public DaneUzytkownika GetUzytkownikaZalogowanego()
		{
			if (KontrolaUzytkownikow && ZalogowanyUzytkownik != null)
				return ZalogowanyUzytkownik.DaneUzytkownika;
			return new DaneUzytkownika();
		}
		/// <summary>
		/// An empty string means no logged-in user: control is off or no user has been set.
		/// </summary>
		public string GetLoginZalogowanego()
		{
			if (!KontrolaUzytkownikow || ZalogowanyUzytkownik == null)
				return string.Empty;
			return ZalogowanyUzytkownik.DaneUzytkownika.Login;
		}

		/// <summary>
		/// Both workstation getters return neutral values, 0 and an empty string, while
		/// SetStanowiskoPracy has not set a workstation.
		/// </summary>
		public int GetIdStanowiskaPracy()
		{
			return StanowiskoPracy?.ID ?? 0;
		}
		public string GetNazwaStanowiskaPracy()
		{
			return StanowiskoPracy?.Nazwa ?? string.Empty;
		}

		/// <summary>
		/// Passing null clears the workstation. The change event fires only if the new value
		/// differs by Equals.
		/// </summary>
		public void SetStanowiskoPracy(WartoscSlownika stanowisko)
		{
			StanowiskoPracy = stanowisko;
		}

		/// <summary>
		/// Returns 0 until UstawTrybPracy has stored a profile, and also when it was given a null
		/// profile.
		/// </summary>
		public int GetIdProfilu()
		{
			return ProfilUstawien?.ID ?? 0;
		}

		/// <summary>
		/// Applies TaskCentre parameters after checking their key against the main licence. A
		/// mismatch throws before any setting changes, and null parameters throw
		/// ArgumentNullException.
		/// </summary>
		public void UstawWersjeTaskCentre(ParametryTaskCentre parametry)
		{
			if (parametry == null)
			{
				throw new ArgumentNullException(nameof(parametry));
			}

			// The TaskCentre key must equal the MD5 hash of the main licence key. Both sides are
			// upper-cased, so the letter case of the hex digits does not matter.
			// LicencjaDorvaTor and parametry.Klucz are dereferenced here, so UtworzLicencje
			// must already have run and the key must be present.
			string trescSzyfru = parametry.Klucz;
			string szyfr = DorvaTor.Model.UTILS.Szyfrowanie.GetMd5Hash(LicencjaDorvaTor.Klucz);
			if (trescSzyfru.ToUpper() != szyfr.ToUpper())
			{
				throw new KomunikatException($"Klucz TaksCentre {parametry.Klucz} nie pasuje do klucza {LicencjaDorvaTor?.Klucz ?? string.Empty}");
			}

			// These overwrite the three switches that Odczytaj forced on, so TaskCentre parameters
			// can turn them off for this session.
			WlaczoneUstawienia = parametry.WlaczUstawienia;
			WlaczonaAdministracjaModulami = parametry.WlaczModuly;
			WlaczoneZapisywanieWygladu = parametry.WlaczZapisWygladu;

			// Each call appends to the list; entries added by an earlier call stay in it.
			if (Parametry == null)
			{
				Parametry = new List<ParametrSystemowy>();
			}

			// A TaskId of 0 or less is skipped, and so is a null or empty server, so either entry
			// may be missing from the list.
			if (parametry.TaskId > 0)
			{
				Parametry.Add(new ParametrSystemowy(RodzajParametru.TaskCentreId, parametry.TaskId));
			}

			if (!string.IsNullOrEmpty(parametry.TaskServer))
			{
				Parametry.Add(new ParametrSystemowy(RodzajParametru.TaskCentreSerwer, parametry.TaskServer));
			}
		}

		/// <summary>
		/// Hands the work to StanowiskoDoustawien.Get and keeps no state of its own.
		/// </summary>
		public string GetStanowiskoDoUstawien()
		{
			return StanowiskoDoustawien.Get();
		}

		/// <summary>
		/// Decides from the text of Environment.OSVersion. An empty string, or one containing the
		/// NT 6.1 marker, gives false; every other version string gives true.
		/// </summary>
		public bool CzySystemObslugujeWebView()
		{
			string wersja = Environment.OSVersion.ToString();
			if (string.IsNullOrWhiteSpace(wersja))
			{
				return false;
			}

			if (wersja.Contains("Microsoft Windows NT 6.1")) //windows 7
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// NonSerialized on the backing field keeps subscribers out of runtime serialization of the
		/// delegate. OnPropertyChanged raises the event synchronously on whatever thread ran the
		/// setter.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Because Invoke is null-conditional, setters work with no subscribers attached, including
		/// during construction.
		/// </summary>
		private void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChanged?.Invoke(this, eventArgs);
		}
	}
}
