/*
 * Drives a window that lists documents read through WfMagService, lets the user filter them and
 * prepares shipments for one document, a scanned number or barcode, or a marked batch. Settings
 * and mappings are loaded in the constructor from the history profile, the settings store and
 * settings files, and are read again after each settings dialog that changes them. Every fetch
 * fills two shared lists: PobraneDokumenty keeps the full result and WyswietlaneDokumenty holds
 * what the grid shows after the state filter. Shipment preparation always ends in
 * WfMagStatyczne.Eksportuj, either with a method named by a command parameter or with one picked
 * by WfMagStatyczne.WyznaczenieMetodyEksportu. Property setters raise change events for command
 * properties, and because every command getter builds a new RelayCommand, the UI takes a fresh
 * command and checks CanExecute again.
 */
using DevExpress.Xpf.Core;
using DorvaTor.Model.Baza;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.STATUSY.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.KONWERTERY;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.KONFIGURACJA;
using DorvaTor.View.PRZEWOZNIK;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.COMON.VIEW;
using DorvaTor.View.STATUS;
using DorvaTor.View.UPRAWNIENIA.INTERFEJSY;
using DorvaTor.VIEW;
using DorvaTor.VIEWMODEL;
using DorvaTor.WFMAG.DO_ALLEGRO_INPOST;
using DorvaTor.WFMAG.DO_APACZKA;
using DorvaTor.WFMAG.DO_DELTAKURIER;
using DorvaTor.WFMAG.DO_DHL;
using DorvaTor.WFMAG.DO_DPD;
using DorvaTor.WFMAG.DO_FEDEX;
using DorvaTor.WFMAG.DO_GEIS;
using DorvaTor.WFMAG.DO_GLS;
using DorvaTor.WFMAG.DO_INPOST_KURIER;
using DorvaTor.WFMAG.DO_JAS_FBG;
using DorvaTor.WFMAG.DO_OMNISELL;
using DorvaTor.WFMAG.DO_PACZKOMATY;
using DorvaTor.WFMAG.DO_PATRON;
using DorvaTor.WFMAG.DO_POCZTY;
using DorvaTor.WFMAG.DO_POCZTY_ALLEGRO;
using DorvaTor.WFMAG.DO_PWR;
using DorvaTor.WFMAG.DO_RABEN;
using DorvaTor.WFMAG.DO_SUUS;
using DorvaTor.WFMAG.DO_TBA;
using DorvaTor.WFMAG.DO_UPS;
using DorvaTor.WFMAG.DO_WZA;
using DorvaTor.WFMAG.ENUMS;
using DorvaTor.WFMAG.MODEL;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using DorvaTor.WFMAG.MODEL.KOMPLETACJA;
using DorvaTor.WFMAG.MODEL.POLA;
using DorvaTor.WFMAG.MODEL.USTAWIENIA;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using FiltrDatyDokumentow = DorvaTor.Model.COMON.ENUMS.FiltrDaty;
using StanDokumentu = DorvaTor.Model.COMON.ENUMS.StanPobranegoDokumentu;
using StanPobranegoDokumentu = DorvaTor.Model.COMON.StanPobranegoDokumentu;

namespace DorvaTor.WFMAG.VIEW
{
	public class DokumentyWfMagViewModel : INotifyPropertyChanged
	{
		/// <summary>
		/// History access that supplies profile settings and the connection flag, and is passed to
		/// every export, completion and after-export call.
		/// </summary>
		private readonly Historia _historia;

		/// <summary>
		/// Checked for null in the constructor and used only to open the window that lists handled
		/// statuses.
		/// </summary>
		private BazaDanychPP _historiaCore;

		/// <summary>
		/// Connection settings for the database. They are read again after the database settings
		/// dialog, and WfMagService is then rebuilt from them.
		/// </summary>
		private Konfiguracja _konfiguracja;

		/// <summary>
		/// Choice of document kinds to fetch. It is read again after the parameters dialog closes,
		/// and a fetch from the list stops when its PobieraneDokumentyHandlowe is null.
		/// </summary>
		private PobieraneDokumenty _ustawieniaPobierania;

		/// <summary>
		/// Service behind every query in this class. UstawieniaBazyExecute replaces it, so other
		/// code should read this field rather than keep its own copy.
		/// </summary>
		private WfMagService _wfmag;

		/// <summary>
		/// Read once in the constructor from the history connection and never updated, so both
		/// export-of-selected commands stay disabled for the life of this instance if that
		/// connection was bad at the start.
		/// </summary>
		private readonly bool _czyJestPolaczenieZHistoria;

		/// <summary>
		/// Method configuration read from its settings file by OdswiezenieMetod and replaced after
		/// the method configuration dialog saves.
		/// </summary>
		private KonfiguracjaMetod _konfiguracjaMetod;

		/// <summary>
		/// After-export settings passed to each export. They are read from the profile again every
		/// time their dialog closes, saved or not.
		/// </summary>
		private UstawieniaPoEksporcieWfMag _poEksporcie;

		/// <summary>
		/// The reference never changes, but its Mapowania list is replaced and written back to the
		/// profile when the operator mapping dialog saves.
		/// </summary>
		private readonly UstawieniaMapowaniaOperatoraPrzesylkiWfMag _ustMapowaniaOperatoraPrzesylki;

		/// <summary>
		/// The reference never changes. After the delivery form mapping dialog saves, its Mapowania
		/// list is replaced and the whole object is serialised into the profile.
		/// </summary>
		private readonly UstawieniaMapowaniaFormyDostawyWfMag _ustMapowaniaFormaDostawy;

		/// <summary>
		/// Not readonly because the whole object is read from the profile again after the text
		/// mapping dialog reports a save.
		/// </summary>
		private UstawieniaMapowaniaTekstuNaPrzewoznikaWfMag _ustMapowaniaTekstuNaPrzewoznika;

		private readonly IMessageBoxService _messageService;

		private readonly IWindowService _windowService;

		private readonly IBazaUstawien _bazaUstawien;

		private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

		private readonly IPowiadomieniaService _powiadomienia;

		private readonly EksportService _eksportService;

		/// <summary>
		/// Every method enabled for the WfMagHand source. Method selection and the mapping dialogs
		/// use it, and OdswiezenieMetod sets it.
		/// </summary>
		private List<MetodaEksportu> _wlaczoneMetodyDlaModulu;

		/// <summary>
		/// Completion settings passed to exports and to completion. They are read again only when
		/// their dialog reports a save.
		/// </summary>
		private UstawieniaKompletacjiWfMag _ustawieniaKompletacji;

		/// <summary>
		/// The eight date-filter labels. The same texts appear as literals in the constructor list
		/// and in the switch of WfMagPobierzDokumentyExecute, so changing a label means changing it
		/// in all three places.
		/// </summary>
		private const string FILTR_DATY_DZIS = "Tylko z dzisiaj";

		private const string FILTR_DATY_OD_WCZORAJ = "Od wczoraj";

		private const string FILTR_DATY_Z_3_DNI = "Z ostatnich 3 dni";

		private const string FILTR_DATY_Z_7_DNI = "Z ostatnich 7 dni";

		private const string FILTR_DATY_Z_1_MIESIAC = "Z ostatnich 30 dni";

		private const string FILTR_DATY_Z_2_MIESIECY = "Z ostatnich 60 dni";

		private const string FILTR_DATY_WSZYSTKIE = "Wszystkie";

		private const string FILTR_DATY_OD_WYBRANEJ = "Od wybranej daty";

		private readonly IKontrolaUprawnieniaUzytkownikaView _kontrolaUzytkownika;

		/// <summary>
		/// Enabled methods that may be picked by hand. Method selection and the operator mapping
		/// dialog read it, and the constructor matches the stored chosen method against it.
		/// </summary>
		private ObservableCollection<MetodaEksportu> _dostepneMetodyEksportuWyborReczny;

		private MetodyMenuKontekstowego _metodyMenuKontekstowego;

		private ObservableCollection<string> _rodzajeUruchomienEksportu;

		private bool _czyJestPolaczenieDoWfMaga;

		private ObservableCollection<string> _filtrDaty;

		private FiltryAplikacji _filtryAplikacji;

		private DateTime _filtrDatyOd;

		private DateTime _filtrDatyDo;

		private string _numerDokumentu;

		private string _kodKreskowy;

		private string _numerDokumentuDoKompletacji;

		private string _numerDokumentuDoKompletacjiWiadomosc;

		/// <summary>
		/// Full result of the last fetch from the list or a scan. The state filter always starts
		/// again from this list, and OdznaczWszystkie clears marks across it.
		/// </summary>
		private List<DokumentWfMag> _pobraneDokumenty;

		/// <summary>
		/// What the grid shows. It is usually replaced with a new collection, and only
		/// KompletacjaDokumentuZeSkanuExecute clears the existing one in place.
		/// </summary>
		private ObservableCollection<DokumentWfMag> _wyswietlaneDokumenty;

		private DokumentWfMag _wybranyDokument;

		private ObservableCollection<StanPobranegoDokumentu> _stanyDokumentow;

		/// <summary>
		/// Backing delegate for the PropertyChanged accessors below. It is marked NonSerialized so
		/// that a serialiser skips the subscribed handlers.
		/// </summary>
		[field: NonSerialized]
		private PropertyChangedEventHandler _propertyChanged;

		/// <summary>
		/// Enabled methods offered for manual choice. The setter fires only when a different
		/// collection is assigned, not when the current one changes. It also tells the UI to read
		/// again every command whose state may depend on the method list.
		/// </summary>
		public ObservableCollection<MetodaEksportu> DostepneMetodyEksportuWyborReczny
		{
			get
			{
				return this._dostepneMetodyEksportuWyborReczny;
			}
			set
			{
				if (!object.Equals(this._dostepneMetodyEksportuWyborReczny, value))
				{
					this._dostepneMetodyEksportuWyborReczny = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(KonfiguracjaMetod)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrzygotujListZeSkanu)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrzygotujListZeSkanuKodu)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrzygotujListyZbiorczo)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(EksportWybranego)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(EksportWybranegoEdycja)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(OtworzMapowanieOperatoraPrzesylki)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(KompletujDokument)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(KompletacjaDokumentuZeSkanu)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneMetodyEksportuWyborReczny)));
				}
			}
		}

		public MetodyMenuKontekstowego MetodyMenuKontekstowego
		{
			get
			{
				return this._metodyMenuKontekstowego;
			}
			set
			{
				if (!object.Equals(this._metodyMenuKontekstowego, value))
				{
					this._metodyMenuKontekstowego = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(MetodyMenuKontekstowego)));
				}
			}
		}

		public ObservableCollection<string> RodzajeUruchomienEksportu
		{
			get
			{
				return this._rodzajeUruchomienEksportu;
			}
			set
			{
				if (!object.Equals(this._rodzajeUruchomienEksportu, value))
				{
					this._rodzajeUruchomienEksportu = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajeUruchomienEksportu)));
				}
			}
		}

		/// <summary>
		/// Connection state for the database. Each change raises events for the three commands
		/// whose CanExecute reads this flag: PrzetwarzanieDoFedEx, PobieraneDokumenty and
		/// InstalujSkrypty.
		/// </summary>
		internal bool CzyJestPolaczenieDoWfMaga
		{
			get
			{
				return this._czyJestPolaczenieDoWfMaga;
			}
			set
			{
				if (this._czyJestPolaczenieDoWfMaga != value)
				{
					this._czyJestPolaczenieDoWfMaga = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrzetwarzanieDoFedEx)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PobieraneDokumenty)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(InstalujSkrypty)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyJestPolaczenieDoWfMaga)));
				}
			}
		}

		/// <summary>
		/// Date-filter labels shown to the user. Their order is the order they were added in the
		/// constructor.
		/// </summary>
		public ObservableCollection<string> FiltrDaty
		{
			get
			{
				return this._filtrDaty;
			}
			private set
			{
				if (!object.Equals(this._filtrDaty, value))
				{
					this._filtrDaty = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(FiltrDaty)));
				}
			}
		}

		/// <summary>
		/// User choices that persist across windows: the date-filter label, the state-filter index,
		/// the chosen export method and the export launch mode. Assigning a new object refreshes
		/// every command that reads them.
		/// </summary>
		public FiltryAplikacji FiltryAplikacji
		{
			get
			{
				return this._filtryAplikacji;
			}
			set
			{
				if (!object.Equals(this._filtryAplikacji, value))
				{
					this._filtryAplikacji = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WfMagPobierzDokumenty)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WfMagFitlrujDokumenty)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrzygotujListZeSkanu)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrzygotujListZeSkanuKodu)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrzygotujListyZbiorczo)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(EksportWybranego)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(EksportWybranegoEdycja)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(KompletujDokument)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(KompletacjaDokumentuZeSkanu)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(FiltryAplikacji)));
				}
			}
		}

		/// <summary>
		/// Lower date bound passed with every fetch from the list, whichever label is chosen. The
		/// scan commands pass DateTime.MinValue instead.
		/// </summary>
		public DateTime FiltrDatyOd
		{
			get
			{
				return this._filtrDatyOd;
			}
			set
			{
				if (!DateTime.Equals(this._filtrDatyOd, value))
				{
					this._filtrDatyOd = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WfMagPobierzDokumenty)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(FiltrDatyOd)));
				}
			}
		}

		/// <summary>
		/// Upper date bound passed with every fetch from the list. The scan commands pass
		/// DateTime.MaxValue instead.
		/// </summary>
		public DateTime FiltrDatyDo
		{
			get
			{
				return this._filtrDatyDo;
			}
			set
			{
				if (!DateTime.Equals(this._filtrDatyDo, value))
				{
					this._filtrDatyDo = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WfMagPobierzDokumenty)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(FiltrDatyDo)));
				}
			}
		}

		/// <summary>
		/// Document number used as a filter when fetching from the list and as the key for the
		/// number scan. The scan command clears it once the lookup has run.
		/// </summary>
		public string NumerDokumentu
		{
			get
			{
				return this._numerDokumentu;
			}
			set
			{
				if (!string.Equals(this._numerDokumentu, value, StringComparison.Ordinal))
				{
					this._numerDokumentu = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WfMagPobierzDokumenty)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrzygotujListZeSkanu)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerDokumentu)));
				}
			}
		}

		/// <summary>
		/// Barcode used as a filter when fetching from the list and as the key for the barcode
		/// scan. The barcode command clears it once the lookup has run.
		/// </summary>
		public string KodKreskowy
		{
			get
			{
				return this._kodKreskowy;
			}
			set
			{
				if (!string.Equals(this._kodKreskowy, value, StringComparison.Ordinal))
				{
					this._kodKreskowy = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WfMagPobierzDokumenty)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrzygotujListZeSkanuKodu)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodKreskowy)));
				}
			}
		}

		/// <summary>
		/// Number typed or scanned to start completion. Comparison is ordinal, so a change in
		/// letter case alone counts as a new value.
		/// </summary>
		public string NumerDokumentuDoKompletacji
		{
			get
			{
				return this._numerDokumentuDoKompletacji;
			}
			set
			{
				if (!string.Equals(this._numerDokumentuDoKompletacji, value, StringComparison.Ordinal))
				{
					this._numerDokumentuDoKompletacji = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(KompletacjaDokumentuZeSkanu)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerDokumentuDoKompletacji)));
				}
			}
		}

		/// <summary>
		/// Feedback text from the completion scan, such as no documents found or several matches.
		/// </summary>
		public string NumerDokumentuDoKompletacjiWiadomosc
		{
			get
			{
				return this._numerDokumentuDoKompletacjiWiadomosc;
			}
			set
			{
				if (!string.Equals(this._numerDokumentuDoKompletacjiWiadomosc, value, StringComparison.Ordinal))
				{
					this._numerDokumentuDoKompletacjiWiadomosc = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerDokumentuDoKompletacjiWiadomosc)));
				}
			}
		}

		/// <summary>
		/// Private because only this class fills it. The setter refreshes OdznaczWszystkie, since
		/// that command walks this list and not the grid.
		/// </summary>
		private List<DokumentWfMag> PobraneDokumenty
		{
			get
			{
				return this._pobraneDokumenty;
			}
			set
			{
				if (!object.Equals(this._pobraneDokumenty, value))
				{
					this._pobraneDokumenty = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WfMagPobierzDokumenty)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WfMagFitlrujDokumenty)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(OdznaczWszystkie)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PobraneDokumenty)));
				}
			}
		}

		/// <summary>
		/// A new collection must be assigned for these notifications to fire. Clearing the current
		/// collection only updates the grid through ObservableCollection's own events.
		/// </summary>
		public ObservableCollection<DokumentWfMag> WyswietlaneDokumenty
		{
			get
			{
				return this._wyswietlaneDokumenty;
			}
			set
			{
				if (!object.Equals(this._wyswietlaneDokumenty, value))
				{
					this._wyswietlaneDokumenty = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WfMagPobierzDokumenty)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrzygotujListyZbiorczo)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczWszystkie)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(KompletacjaDokumentuZeSkanu)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlaneDokumenty)));
				}
			}
		}

		/// <summary>
		/// Current grid row. Export, after-export steps and completion read it, and a fetch clears
		/// it when the new grid no longer contains it.
		/// </summary>
		public DokumentWfMag WybranyDokument
		{
			get
			{
				return this._wybranyDokument;
			}
			set
			{
				if (!object.Equals(this._wybranyDokument, value))
				{
					this._wybranyDokument = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WfMagPobierzDokumenty)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(EksportWybranego)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(EksportWybranegoEdycja)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WykonajKrokiPoEksporcieDlaWybranego)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(KompletujDokument)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranyDokument)));
				}
			}
		}

		/// <summary>
		/// Document states offered as a filter. FiltryAplikacji.WfMagFiltrStanu is an index into
		/// this collection, so its order must stay in line with the stored index.
		/// </summary>
		public ObservableCollection<StanPobranegoDokumentu> StanyDokumentow
		{
			get
			{
				return this._stanyDokumentow;
			}
			set
			{
				if (!object.Equals(this._stanyDokumentow, value))
				{
					this._stanyDokumentow = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WfMagPobierzDokumenty)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WfMagFitlrujDokumenty)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(StanyDokumentow)));
				}
			}
		}

		/// <summary>
		/// Every command property here builds a new RelayCommand on each read. Raising
		/// PropertyChanged for its name is how this class makes the UI pick up the command again
		/// and check its CanExecute.
		/// </summary>
		public ICommand KonfiguracjaMetod
		{
			get
			{
				return new RelayCommand(new Action(this.KonfiguracjaMetodExecute), new Func<bool>(this.CanKonfiguracjaMetodExecute));
			}
		}

		public ICommand WfMagPobierzDokumenty
		{
			get
			{
				return new RelayCommand(new Action(this.WfMagPobierzDokumentyExecute), new Func<bool>(this.CanWfMagPobierzDokumentyExecute));
			}
		}

		public ICommand WfMagFitlrujDokumenty
		{
			get
			{
				return new RelayCommand(new Action(this.WfMagFitlrujDokumentyExecute), new Func<bool>(this.CanWfMagFitlrujDokumentyExecute));
			}
		}

		public ICommand UstawieniaBazy
		{
			get
			{
				return new RelayCommand(new Action(this.UstawieniaBazyExecute), new Func<bool>(this.CanUstawieniaBazyExecute));
			}
		}

		public ICommand PrzygotujListZeSkanu
		{
			get
			{
				return new RelayCommand(new Action(this.PrzygotujListZeSkanuExecute), new Func<bool>(this.CanPrzygotujListZeSkanuExecute));
			}
		}

		public ICommand PrzygotujListZeSkanuKodu
		{
			get
			{
				return new RelayCommand(new Action(this.PrzygotujListZeSkanuKoduExecute), new Func<bool>(this.CanPrzygotujListZeSkanuKoduExecute));
			}
		}

		public ICommand PrzetwarzanieDoAllegroInPost
		{
			get
			{
				return new RelayCommand(new Action(this.PrzetwarzanieDoAllegroInPostExecute), new Func<bool>(this.CanPrzetwarzanieDoAllegroInPostExecute));
			}
		}

		/// <summary>
		/// Always executable. Opens the Allegro post settings window through the window service.
		/// </summary>
		public ICommand UruchomUstawieniaAllegroPoczta => new RelayCommand(UruchomUstawieniaAllegroPocztaExecute, () => true);

		/// <summary>
		/// The command parameter is expected to be a MetodaEksportuEnum member name. A null
		/// parameter disables the command.
		/// </summary>
		public ICommand UruchomUstawieniaPrzetwarzania
		{
			get
			{
				return new RelayCommand<object>(new Action<object>(this.UruchomUstawieniaPrzetwarzaniaExecute), new Func<object, bool>(this.CanUruchomUstawieniaPrzetwarzaniaExecute));
			}
		}

		/// <summary>
		/// Always executable. First asks which method's settings to edit, then opens that method's
		/// settings.
		/// </summary>
		public ICommand UruchomUstawieniaPrzetwarzaniaApaczka => new RelayCommand(UruchomUstawieniaPrzetwarzaniaApaczkaExecute, () => true);

		public ICommand PrzetwarzanieDoDhl
		{
			get
			{
				return new RelayCommand(new Action(this.PrzetwarzanieDoDhlExecute), new Func<bool>(this.CanPrzetwarzanieDoDhlExecute));
			}
		}

		public ICommand PrzetwarzanieDoFedEx
		{
			get
			{
				return new RelayCommand(new Action(this.PrzetwarzanieDoFedExExecute), new Func<bool>(this.CanPrzetwarzanieDoFedExExecute));
			}
		}

		public ICommand PrzetwarzanieDoGls
		{
			get
			{
				return new RelayCommand(new Action(this.PrzetwarzanieDoGlsExecute), new Func<bool>(this.CanPrzetwarzanieDoGlsExecute));
			}
		}

		public ICommand PrzetwarzanieDoGeisCargo
		{
			get
			{
				return new RelayCommand(new Action(this.PrzetwarzanieDoGeisCargoExecute), new Func<bool>(this.CanPrzetwarzanieDoGeisCargoExecute));
			}
		}

		public ICommand PrzetwarzanieDoUps
		{
			get
			{
				return new RelayCommand(new Action(this.PrzetwarzanieDoUpsExecute), new Func<bool>(this.CanPrzetwarzanieDoUpsExecute));
			}
		}

		public ICommand PrzetwarzanieDoPrzeyslkaBiznesowa
		{
			get
			{
				return new RelayCommand(new Action(this.PrzetwarzanieDoPrzeyslkaBiznesowaExecute), new Func<bool>(this.CanPrzetwarzanieDoPrzeyslkaBiznesowaExecute));
			}
		}

		public ICommand PrzetwarzanieDoUslugaKurierska
		{
			get
			{
				return new RelayCommand(new Action(this.PrzetwarzanieDoUslugaKurierskaExecute), new Func<bool>(this.CanPrzetwarzanieDoUslugaKurierskaExecute));
			}
		}

		public ICommand PrzetwarzanieDoPrzeyslkaPolecona
		{
			get
			{
				return new RelayCommand(new Action(this.PrzetwarzanieDoPrzeyslkaPoleconaExecute), new Func<bool>(this.CanPrzetwarzanieDoPrzeyslkaPoleconaExecute));
			}
		}

		public ICommand PrzetwarzanieDoPrzeyslkaFirmowaPolecona
		{
			get
			{
				return new RelayCommand(new Action(this.PrzetwarzanieDoPrzeyslkaFirmowaPoleconaExecute), new Func<bool>(this.CanPrzetwarzanieDoPrzeyslkaFirmowaPoleconaExecute));
			}
		}

		public ICommand PrzetwarzanieDoPrzeyslkaTba
		{
			get
			{
				return new RelayCommand(new Action(this.PrzetwarzanieDoPrzeyslkaTbaExecute), new Func<bool>(this.CanPrzetwarzanieDoPrzeyslkaTbaExecute));
			}
		}

		public ICommand UstawieniaPatronService
		{
			get
			{
				return new RelayCommand(new Action(this.UstawieniaPatronServiceExecute), new Func<bool>(this.CanUstawieniaPatronServiceExecute));
			}
		}

		public ICommand UstawieniaInPostKurier
		{
			get
			{
				return new RelayCommand(new Action(this.UstawieniaInPostKurierExecute), new Func<bool>(this.CanUstawieniaInPostKurierExecute));
			}
		}

		public ICommand UstawieniaInPostPaczkomaty
		{
			get
			{
				return new RelayCommand(new Action(this.UstawieniaInPostPaczkomatyExecute), new Func<bool>(this.CanUstawieniaInPostPaczkomatyExecute));
			}
		}

		public ICommand UstawieniaOmnisell
		{
			get
			{
				return new RelayCommand(new Action(this.UstawieniaOmnisellExecute), new Func<bool>(this.CanUstawieniaOmnisellExecute));
			}
		}

		/// <summary>
		/// Enabled only while CzyJestPolaczenieDoWfMaga is true. Because this property shares its
		/// name with the download settings type, the code reaches that type through its full
		/// namespace.
		/// </summary>
		public ICommand PobieraneDokumenty => new RelayCommand(OtworzParametryExecute, delegate
			{
				return this.CzyJestPolaczenieDoWfMaga;
			});

		public ICommand PrzygotujListyZbiorczo
		{
			get
			{
				return new RelayCommand(new Action(this.PrzygotujListyZbiorczoExecute), new Func<bool>(this.CanPrzygotujListyZbiorczoExecute));
			}
		}

		/// <summary>
		/// The parameter's text is passed on to Eksportuj. A MetodaEksportuEnum member name picks
		/// that method directly, and any other text leads to the method being chosen from settings
		/// or by the user.
		/// </summary>
		public ICommand EksportWybranego
		{
			get
			{
				return new RelayCommand<object>(new Action<object>(this.EksportWybranegoExecute), new Func<object, bool>(this.CanEksportWybranegoExecute));
			}
		}

		public ICommand EksportWybranegoEdycja
		{
			get
			{
				return new RelayCommand<object>(new Action<object>(this.EksportWybranegoEdycjaExecute), new Func<object, bool>(this.CanEksportWybranegoEdycjaExecute));
			}
		}

		/// <summary>
		/// Refreshed whenever WybranyDokument changes, because its CanExecute checks the selected
		/// document.
		/// </summary>
		public ICommand WykonajKrokiPoEksporcieDlaWybranego
		{
			get
			{
				return new RelayCommand(new Action(this.WykonajKrokiPoEksporcieDlaWybranegoExecute), new Func<bool>(this.CanWykonajKrokiPoEksporcieDlaWybranegoExecute));
			}
		}

		public ICommand InstalujSkrypty
		{
			get
			{
				return new RelayCommand(new Action(this.InstalujSkryptyExecute), new Func<bool>(this.CanInstalujSkryptyExecute));
			}
		}

		public ICommand ZaznaczWszystkie
		{
			get
			{
				return new RelayCommand(new Action(this.ZaznaczWszystkieExecute), new Func<bool>(this.CanZaznaczWszystkieExecute));
			}
		}

		public ICommand OdznaczWszystkie
		{
			get
			{
				return new RelayCommand(new Action(this.OdznaczWszystkieExecute), new Func<bool>(this.CanOdznaczWszystkieExecute));
			}
		}

		public ICommand OtworzUstawieniaPoEksporcie
		{
			get
			{
				return new RelayCommand(new Action(this.OtworzUstawieniaPoEksporcieExecute), new Func<bool>(this.CanOtworzUstawieniaPoEksporcieExecute));
			}
		}

		public ICommand OtworzMapowanieOperatoraPrzesylki
		{
			get
			{
				return new RelayCommand(new Action(this.OtworzMapowanieOperatoraPrzesylkiExecute), new Func<bool>(this.CanOtworzMapowanieOperatoraPrzesylkiExecute));
			}
		}

		public ICommand OtworzMapowanieFormyDostawy => new RelayCommand(OtworzMapowanieFormyDostawyExecute, () => true);

		public ICommand OtworzMapowanieTekstuNaPrzewoznika => new RelayCommand(OtworzMapowanieTekstuNaPrzewoznikaExecute, () => true);

		public ICommand OtworzUstawieniaKompletacji
		{
			get
			{
				return new RelayCommand(new Action(this.OtworzUstawieniaKompletacjiExecute), new Func<bool>(this.CanOtworzUstawieniaKompletacjiExecute));
			}
		}

		public ICommand KompletujDokument
		{
			get
			{
				return new RelayCommand(new Action(this.KompletujDokumentExecute), new Func<bool>(this.CanKompletujDokumentExecute));
			}
		}

		/// <summary>
		/// Always executable. Any checks happen inside KompletacjaDokumentuZeSkanuExecute.
		/// </summary>
		public ICommand KompletacjaDokumentuZeSkanu => new RelayCommand(KompletacjaDokumentuZeSkanuExecute, () => true);

		public ICommand WyswietlBledyPrzenoszeniaStatusow => new RelayCommand(WyswietlBledyPrzenoszeniaStatusowExecute, () => true);

		/// <summary>
		/// Lock-free add and remove. Each pass builds a new combined delegate and tries to swap it
		/// in with CompareExchange. If another thread changed the field between the read and the
		/// swap, the loop runs again with the newer value, so no subscription is lost.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				PropertyChangedEventHandler handler = this._propertyChanged;
				PropertyChangedEventHandler assumed;
				do
				{
					assumed = handler;
					PropertyChangedEventHandler newValue = (PropertyChangedEventHandler)Delegate.Combine(assumed, value);
					handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._propertyChanged, newValue, assumed);
				}
				while (handler != assumed);
			}
			remove
			{
				PropertyChangedEventHandler handler = this._propertyChanged;
				PropertyChangedEventHandler assumed;
				do
				{
					assumed = handler;
					PropertyChangedEventHandler newValue = (PropertyChangedEventHandler)Delegate.Remove(assumed, value);
					handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._propertyChanged, newValue, assumed);
				}
				while (handler != assumed);
			}
		}

		/// <summary>
		/// Order matters. Collections are created first, then dependencies and settings are stored,
		/// then the method list is loaded before the stored method is matched against it. Only
		/// historiaCore is checked explicitly; historia and bazaUstawien are dereferenced while
		/// settings are read.
		/// </summary>
		public DokumentyWfMagViewModel(Historia historia, FiltryAplikacji filtry, IMessageBoxService messageService, IWindowService windowService, IBazaUstawien bazaUstawien, IBazaUstawienPlikowych bazaUstawienPlikowych, IPowiadomieniaService powiadomienia, EksportService eksportService, IKontrolaUprawnieniaUzytkownikaView kontrolaUzytkownika, BazaDanychPP historiaCore)
		{
			if (historiaCore == null)
			{
				throw new ArgumentNullException("historiaCore");
			}
			// Gives every collection a non-null value before anything reads them. FiltryAplikacji
			// is replaced just after with the object passed in.
			Inicjalizacja();
			this._historia = historia;
			FiltryAplikacji = filtry;
			this._messageService = messageService;
			this._windowService = windowService;
			this._bazaUstawien = bazaUstawien;
			this._bazaUstawienPlikowych = bazaUstawienPlikowych;
			this._powiadomienia = powiadomienia;
			this._eksportService = eksportService;
			this._kontrolaUzytkownika = kontrolaUzytkownika;
			this._historiaCore = historiaCore;
			// Read once here. Nothing below updates it, so both export-of-selected commands depend
			// on the history connection as it was at construction.
			this._czyJestPolaczenieZHistoria = this._historia.CzyPolaczeniePrawidlowe;
			// Set to true before any test. The connection test at the end of the constructor only
			// shows a message and leaves this flag as it is.
			this.CzyJestPolaczenieDoWfMaga = true;
			this._konfiguracja = Konfiguracja.Odczytaj();
			this._wfmag = new WfMagService(_konfiguracja);
			// Full namespace is needed because the PobieraneDokumenty command property hides the
			// type name inside this class.
			this._ustawieniaPobierania = DorvaTor.WFMAG.MODEL.USTAWIENIA.PobieraneDokumenty.Odczytaj();
			// The after-export and mapping settings come from historia, while completion settings
			// just below come from bazaUstawien.
			this._poEksporcie = historia.PobierzUstawienieAktualnegoProfilu<UstawieniaPoEksporcieWfMag>(RodzajUstawienia.WfMagPoEksporcie);
			this._ustMapowaniaOperatoraPrzesylki = historia.PobierzUstawienieAktualnegoProfilu<UstawieniaMapowaniaOperatoraPrzesylkiWfMag>(RodzajUstawienia.WfMagMapowanieOperatoraPrzesylki);
			this._ustMapowaniaFormaDostawy = historia.PobierzUstawienieAktualnegoProfilu<UstawieniaMapowaniaFormyDostawyWfMag>(RodzajUstawienia.WfMagMapowanieFormyDostawy);
			this._ustMapowaniaTekstuNaPrzewoznika = historia.PobierzUstawienieAktualnegoProfilu<UstawieniaMapowaniaTekstuNaPrzewoznikaWfMag>(RodzajUstawienia.WfMagMapowanieTekstuNaPrzewoznika);
			this._ustawieniaKompletacji = bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaKompletacjiWfMag>(RodzajUstawienia.WfMagKompletacja);
			// Five launch modes are turned into display texts with the converter, in the order
			// WyborZListy, WyborPrzyEksporcie, SterowanieOperatoremPrzesylki, Mapowanie,
			// SterowanieUwagami.
			this.RodzajeUruchomienEksportu = new ObservableCollection<string>();
			RodzajUruchomieniaEksportuDoStringKonwerter rodzajUruchomieniaEksportuDoStringKonwerter = new RodzajUruchomieniaEksportuDoStringKonwerter();
			this.RodzajeUruchomienEksportu.Add((string)rodzajUruchomieniaEksportuDoStringKonwerter.Convert(RodzajUruchomieniaEksportu.WyborZListy, null, null, null));
			this.RodzajeUruchomienEksportu.Add((string)rodzajUruchomieniaEksportuDoStringKonwerter.Convert(RodzajUruchomieniaEksportu.WyborPrzyEksporcie, null, null, null));
			this.RodzajeUruchomienEksportu.Add((string)rodzajUruchomieniaEksportuDoStringKonwerter.Convert(RodzajUruchomieniaEksportu.SterowanieOperatoremPrzesylki, null, null, null));
			this.RodzajeUruchomienEksportu.Add((string)rodzajUruchomieniaEksportuDoStringKonwerter.Convert(RodzajUruchomieniaEksportu.Mapowanie, null, null, null));
			this.RodzajeUruchomienEksportu.Add((string)rodzajUruchomieniaEksportuDoStringKonwerter.Convert(RodzajUruchomieniaEksportu.SterowanieUwagami, null, null, null));
			// Must run before the block below, which looks for the stored method in
			// DostepneMetodyEksportuWyborReczny.
			this.OdswiezenieMetod();
			// Replaces the stored method with the object of the same Metoda value from the freshly
			// loaded list, so the selection points at an element of that list. If no element
			// matches, the stored object stays.
			if (FiltryAplikacji.WfMagWybranaMetodaEksportu != null)
			{
				foreach (MetodaEksportu item in DostepneMetodyEksportuWyborReczny)
				{
					if (item.Metoda == FiltryAplikacji.WfMagWybranaMetodaEksportu.Metoda)
					{
						FiltryAplikacji.WfMagWybranaMetodaEksportu = item;
						break;
					}
				}
			}
			// Labels are added in the order the user sees them. Each must match a case in the
			// switch of WfMagPobierzDokumentyExecute to reach its own FiltrDaty value.
			this.FiltrDaty = new ObservableCollection<string>();
			this.FiltrDaty.Add("Tylko z dzisiaj");
			this.FiltrDaty.Add("Od wczoraj");
			this.FiltrDaty.Add("Z ostatnich 3 dni");
			this.FiltrDaty.Add("Z ostatnich 7 dni");
			this.FiltrDaty.Add("Z ostatnich 30 dni");
			this.FiltrDaty.Add("Z ostatnich 60 dni");
			this.FiltrDaty.Add("Wszystkie");
			this.FiltrDaty.Add("Od wybranej daty");
			// With no saved choice the filter starts on the seven-day label, which the fetch maps
			// to FiltrDaty.Tydzien.
			if (string.IsNullOrWhiteSpace(FiltryAplikacji.WfMagFiltrDaty))
			{
				FiltryAplikacji.WfMagFiltrDaty = "Z ostatnich 7 dni";
			}
			// Fills the state list from GetStany. The stored WfMagFiltrStanu index is later
			// applied to this order.
			this.StanyDokumentow = new ObservableCollection<StanPobranegoDokumentu>(StanPobranegoDokumentu.GetStany());
			// Runs the connection test with the service just built. On failure the user gets a
			// message, and construction still finishes.
			if (!this._wfmag.TestPolaczenia())
			{
				DXMessageBox.Show("Nie udało się połączyć do WAPRO Maga - sprawdź połączenie", "Test połącznia", MessageBoxButton.OK, MessageBoxImage.Asterisk);
			}
		}

		/// <summary>
		/// Each assignment goes through the property setter, so change events are raised, though in
		/// the constructor no handler has subscribed yet.
		/// </summary>
		private void Inicjalizacja()
		{
			this.FiltryAplikacji = new FiltryAplikacji();
			this.DostepneMetodyEksportuWyborReczny = new ObservableCollection<MetodaEksportu>();
			this.RodzajeUruchomienEksportu = new ObservableCollection<string>();
			this.FiltrDaty = new ObservableCollection<string>();
			this.PobraneDokumenty = new List<DokumentWfMag>();
			this.WyswietlaneDokumenty = new ObservableCollection<DokumentWfMag>();
			this.StanyDokumentow = new ObservableCollection<StanPobranegoDokumentu>();
		}

		/// <summary>
		/// Reads the method configuration file and builds three views of it for WfMagHand: all
		/// enabled methods, the enabled methods offered for manual choice, and the context menu
		/// methods. Called from the constructor and after the configuration dialog saves.
		/// </summary>
		private void OdswiezenieMetod()
		{
			_konfiguracjaMetod = this._bazaUstawienPlikowych.ZPliku<KonfiguracjaMetod>(DorvaTor.Model.COMON.KonfiguracjaMetod.NAZWA_PLIKU);
			List<RekordKonfiguracjiMetody> konfiguracje = this._konfiguracjaMetod.GetKonfiguracjeDlaModulu(Zrodlo.WfMagHand);
			this._wlaczoneMetodyDlaModulu = MetodyEksportu.Instance.GetWlaczoneMetody(Zrodlo.WfMagHand, konfiguracje);
			List<MetodaEksportu> wlaczoneMetodyNaLiscie = MetodyEksportu.Instance.GetWlaczoneMetodyNaLiscie(Zrodlo.WfMagHand, konfiguracje);
			// A null list from GetWlaczoneMetodyNaLiscie becomes an empty collection, so later
			// ToList calls on DostepneMetodyEksportuWyborReczny do not fail.
			DostepneMetodyEksportuWyborReczny = (wlaczoneMetodyNaLiscie?.ToObservableCollection() ?? new ObservableCollection<MetodaEksportu>());
			MetodyMenuKontekstowego = _konfiguracjaMetod.GetKonfiguracjaMetodKontekstowych(Zrodlo.WfMagHand);
		}

		public bool CanKonfiguracjaMetodExecute()
		{
			return true;
		}

		/// <summary>
		/// Reads the configuration file again instead of using the cached field. The dialog edits
		/// that copy through a ref argument, and only a confirmed save writes the file, refreshes
		/// the method lists and asks about enabling the module.
		/// </summary>
		public void KonfiguracjaMetodExecute()
		{
			KonfiguracjaMetod konfiguracjaMetod = this._bazaUstawienPlikowych.ZPliku<KonfiguracjaMetod>(DorvaTor.Model.COMON.KonfiguracjaMetod.NAZWA_PLIKU);
			IZrodloWarunkowWyboruKonta zrodloRolWyboruKonta = new ZrodloWarunkowWfMag(this._windowService, this._historia, this._messageService);
			bool waproMagWarunkowyWyborKonta = AdminPrefs.Instance.FunkcjeWWersjach.WaproMagWarunkowyWyborKonta;
			KonfiguracjaMetodViewModel vm = new KonfiguracjaMetodViewModel(Zrodlo.WfMagHand, MetodyEksportu.Instance.GetDostepneMetody(Zrodlo.WfMagHand), this._historia, ref konfiguracjaMetod, waproMagWarunkowyWyborKonta, zrodloRolWyboruKonta, this._messageService, this._windowService);
			KonfiguracjaMetodView konfiguracjaMetodView = new KonfiguracjaMetodView(vm);
			konfiguracjaMetodView.ShowDialog();
			if (vm.CzyZapisany)
			{
				this._bazaUstawienPlikowych.DoPliku(konfiguracjaMetod);
				this._konfiguracjaMetod = konfiguracjaMetod;
				OdswiezenieMetod();
				PytanieOWlaczenieModulu.SprawdzIZapytaj(this._messageService, this.DostepneMetodyEksportuWyborReczny.ToList(), AdminPrefs.Instance);
			}
		}

		private bool CanWfMagPobierzDokumentyExecute()
		{
			return true;
		}

		/// <summary>
		/// When connection settings are incomplete, offers the settings dialog. Answering No still
		/// goes on to the fetch. With no document kinds chosen, it stops before touching the lists.
		/// Otherwise it clears both lists, maps the label to a FiltrDaty value, fetches, and then
		/// reapplies the state filter.
		/// </summary>
		private void WfMagPobierzDokumentyExecute()
		{
			if (!this._konfiguracja.CzyWprowadzoneUstawienia && MessageBoxResult.Yes == this._messageService.Show("Ustawienia połączenia do bazy Wf-Mag są niepełne." + Environment.NewLine + "Czy chcesz otworzyć okno konfiguracji?", "Konfiguracja połączenia", MessageBoxButton.YesNo, MessageBoxImage.Question))
			{
				UstawieniaBazyExecute();
				this._konfiguracja = Konfiguracja.Odczytaj();
			}
			// Only a null value stops the fetch here. An empty collection passes this check.
			if (_ustawieniaPobierania.PobieraneDokumentyHandlowe == null)
			{
				_messageService.Show("Wybierz przynajmniej jeden rodzaj dokumentu do pobrania!", "Pobieranie dokumentów", MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return;
			}
			// The grid and PobraneDokumenty are emptied before the query. If the query returns
			// nothing, both stay empty.
			WyswietlaneDokumenty = new ObservableCollection<DokumentWfMag>();
			this.PobraneDokumenty = new List<DokumentWfMag>();
			// Miesiac is the result when the label matches no case. For example, "Z ostatnich 3
			// dni" becomes Z3Dni and "Wszystkie" becomes Wszystkie.
			FiltrDatyDokumentow kodFiltrDaty = FiltrDatyDokumentow.Miesiac;
			switch (FiltryAplikacji.WfMagFiltrDaty)
			{
			case "Tylko z dzisiaj":
				kodFiltrDaty = FiltrDatyDokumentow.Dzisiaj;
				break;
			case "Od wczoraj":
				kodFiltrDaty = FiltrDatyDokumentow.Wczoraj;
				break;
			case "Z ostatnich 3 dni":
				kodFiltrDaty = FiltrDatyDokumentow.Z3Dni;
				break;
			case "Z ostatnich 7 dni":
				kodFiltrDaty = FiltrDatyDokumentow.Tydzien;
				break;
			case "Z ostatnich 30 dni":
				kodFiltrDaty = FiltrDatyDokumentow.Miesiac;
				break;
			case "Z ostatnich 60 dni":
				kodFiltrDaty = FiltrDatyDokumentow.DwaMiesiace;
				break;
			case "Wszystkie":
				kodFiltrDaty = FiltrDatyDokumentow.Wszystkie;
				break;
			case "Od wybranej daty":
				kodFiltrDaty = FiltrDatyDokumentow.OdWybranej;
				break;
			}
			// The date bounds, number and barcode are always passed, whatever date label is
			// chosen.
			List<DokumentWfMag> dokumenty = this._wfmag.PobierzDokumenty(_ustawieniaPobierania, kodFiltrDaty, FiltrDatyOd, FiltrDatyDo, NumerDokumentu, KodKreskowy, 0);
			// Adds to the fetched documents their shipment data, looked up in history for this
			// database name.
			WfMagStatyczne.WfMagPobierzNadania(dokumenty, this._wfmag.GetNazwaBazyDanych(), _historia, _wfmag);
			if (dokumenty.Any())
			{
				WyswietlaneDokumenty = new ObservableCollection<DokumentWfMag>(dokumenty);
				this.PobraneDokumenty = dokumenty;
				// Reapplies the state filter. That step replaces the grid collection assigned just
				// above.
				if (CanWfMagFitlrujDokumentyExecute())
				{
					WfMagFitlrujDokumentyExecute();
				}
				// Drops a selection that is no longer shown, so commands that act on the selected
				// document do not act on a hidden one. Contains uses DokumentWfMag equality.
				if (WybranyDokument != null && !WyswietlaneDokumenty.Contains(WybranyDokument))
				{
					WybranyDokument = null;
				}
			}
		}

		/// <summary>
		/// True only when a fetch left at least one document in PobraneDokumenty. It is false for
		/// null and for an empty list.
		/// </summary>
		private bool CanWfMagFitlrujDokumentyExecute()
		{
			if (PobraneDokumenty != null && PobraneDokumenty.Any())
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Builds the grid from PobraneDokumenty using the state at index WfMagFiltrStanu in
		/// StanyDokumentow, and an index outside that collection throws. With Dowolny every
		/// document is kept. For example, five fetched documents with two in the chosen state leave
		/// two rows.
		/// </summary>
		private void WfMagFitlrujDokumentyExecute()
		{
			List<DokumentWfMag> list = new List<DokumentWfMag>();
			StanDokumentu filtrStanu = this.StanyDokumentow[FiltryAplikacji.WfMagFiltrStanu].Stan;
			if (filtrStanu != StanDokumentu.Dowolny)
			{
				list = (from d in PobraneDokumenty
					where d.Stan == filtrStanu
					select d).ToList();
			}
			else
			{
				// The new ObservableCollection below copies these elements, so the grid does not
				// share storage with PobraneDokumenty.
				list = PobraneDokumenty;
			}
			WyswietlaneDokumenty = new ObservableCollection<DokumentWfMag>(list);
		}

		private bool CanUstawieniaBazyExecute()
		{
			return true;
		}

		/// <summary>
		/// Opens the database settings modally, then reads the settings again, rebuilds the service
		/// and sets the connection flag from a fresh test, whether or not anything was saved.
		/// </summary>
		private void UstawieniaBazyExecute()
		{
			UstawieniaBazyVIEW ustawieniaBazyVIEW = new UstawieniaBazyVIEW(new UstawieniaBazyVIEWModel(new Baza(_konfiguracja)));
			ustawieniaBazyVIEW.ShowDialog();
			_konfiguracja = Konfiguracja.Odczytaj();
			_wfmag = new WfMagService(_konfiguracja);
			CzyJestPolaczenieDoWfMaga = WerfikacjaPolaczenia(_konfiguracja);
		}

		public bool CanPrzygotujListZeSkanuExecute()
		{
			return true;
		}

		/// <summary>
		/// Looks up the typed number in every date range. One match is exported at once, and its
		/// shipment data and the grid are then refreshed so the new shipment is shown. Several
		/// matches or none only show a message. The number is cleared afterwards unless the export
		/// throws.
		/// </summary>
		public void PrzygotujListZeSkanuExecute()
		{
			if (!string.IsNullOrWhiteSpace(NumerDokumentu))
			{
				// An empty barcode is passed, so only the document number filters this query.
				List<DokumentWfMag> list = _wfmag.PobierzDokumenty(_ustawieniaPobierania, FiltrDatyDokumentow.Wszystkie, DateTime.MinValue, DateTime.MaxValue, NumerDokumentu, string.Empty, 0);
				WfMagStatyczne.WfMagPobierzNadania(list, _wfmag.GetNazwaBazyDanych(), _historia, _wfmag);
				WyswietlaneDokumenty = list.ToObservableCollection();
				PobraneDokumenty = list;
				if (list.Count == 1)
				{
					// An empty parameter never parses as a method, so Eksportuj chooses the method
					// from settings or asks the user, and it throws KomunikatException when no
					// method is chosen.
					Eksportuj(list[0], string.Empty, czyEdycja: false);
					// Shipment data is read again after export so the grid shows the shipment just
					// created.
					WfMagStatyczne.WfMagPobierzNadania(list, _wfmag.GetNazwaBazyDanych(), _historia, _wfmag);
					WyswietlaneDokumenty = list.ToObservableCollection();
					PobraneDokumenty = list;
				}
				else if (list.Count > 1)
				{
					DXMessageBox.Show("Znaleziono więcej niż jeden dokument o numerze: " + NumerDokumentu, "Przygotowanie listu", MessageBoxButton.OK, MessageBoxImage.Hand);
				}
				else
				{
					DXMessageBox.Show("Nie znaleziono dokumentu o numerze: " + NumerDokumentu, "Przygotowanie listu", MessageBoxButton.OK, MessageBoxImage.Hand);
				}
				NumerDokumentu = string.Empty;
			}
			else
			{
				DXMessageBox.Show("Wprowadź numer dokumentu.", "Przygotowanie listu", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
		}

		public bool CanPrzygotujListZeSkanuKoduExecute()
		{
			return true;
		}

		/// <summary>
		/// Same flow as the number scan, keyed on KodKreskowy, with messages shown through the
		/// message service. The barcode is cleared afterwards unless the export throws.
		/// </summary>
		public void PrzygotujListZeSkanuKoduExecute()
		{
			if (!string.IsNullOrWhiteSpace(KodKreskowy))
			{
				// An empty document number is passed, so only the barcode filters this query.
				List<DokumentWfMag> list = _wfmag.PobierzDokumenty(_ustawieniaPobierania, FiltrDatyDokumentow.Wszystkie, DateTime.MinValue, DateTime.MaxValue, string.Empty, KodKreskowy, 0);
				WfMagStatyczne.WfMagPobierzNadania(list, _wfmag.GetNazwaBazyDanych(), _historia, _wfmag);
				WyswietlaneDokumenty = list.ToObservableCollection();
				PobraneDokumenty = list;
				if (list.Count == 1)
				{
					Eksportuj(list[0], string.Empty, czyEdycja: false);
					WfMagStatyczne.WfMagPobierzNadania(list, _wfmag.GetNazwaBazyDanych(), _historia, _wfmag);
					WyswietlaneDokumenty = list.ToObservableCollection();
					PobraneDokumenty = list;
				}
				else if (list.Count > 1)
				{
					_messageService.Show("Znaleziono więcej niż jeden dokument o kodzie kreskowym: " + KodKreskowy, "Przygotowanie listu", MessageBoxButton.OK, MessageBoxImage.Hand);
				}
				else
				{
					_messageService.Show("Nie znaleziono dokumentu o kodzie kreskowym: " + KodKreskowy, "Przygotowanie listu", MessageBoxButton.OK, MessageBoxImage.Hand);
				}
				KodKreskowy = string.Empty;
			}
			else
			{
				_messageService.Show("Wprowadź kod kreskowy dokumentu.", "Przygotowanie listu", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
		}

		public bool CanPrzetwarzanieDoAllegroInPostExecute()
		{
			return true;
		}

		/// <summary>
		/// Always executable. Opens its settings view modally and reads nothing back afterwards.
		/// </summary>
		public void PrzetwarzanieDoAllegroInPostExecute()
		{
			WfMagDoAllegroInpostUstawieniaView wfMagDoAllegroInpostUstawieniaView = new WfMagDoAllegroInpostUstawieniaView();
			wfMagDoAllegroInpostUstawieniaView.ShowDialog();
		}

		public void UruchomUstawieniaAllegroPocztaExecute()
		{
			WfMagAllegroPocztaUstawieniaViewModel wfMagAllegroPocztaUstawieniaViewModel = new WfMagAllegroPocztaUstawieniaViewModel(_bazaUstawienPlikowych, _windowService);
			_windowService.ShowWindow(wfMagAllegroPocztaUstawieniaViewModel, "WAPRO MAG -> ALLEGRO POCZTA");
		}

		public bool CanUruchomUstawieniaPrzetwarzaniaExecute(object metodaEksportu)
		{
			return metodaEksportu != null;
		}

		/// <summary>
		/// Parses the parameter's text as a MetodaEksportuEnum name and opens that method's
		/// settings window. Text that does not parse returns silently, and a parsed value matching
		/// no branch opens nothing. Some branches show a modal view, while others go through the
		/// window service with a view model built on the settings store.
		/// </summary>
		public void UruchomUstawieniaPrzetwarzaniaExecute(object metodaEksportu)
		{
			MetodaEksportuEnum result = MetodaEksportuEnum.Brak;
			if (metodaEksportu == null || !Enum.TryParse<MetodaEksportuEnum>(metodaEksportu.ToString(), out result))
			{
				return;
			}
			string nazwa = MetodyEksportu.Instance.GetMetoda(result).Nazwa;
			if (result == MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie)
			{
				WfMagDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel wfMagDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel = new WfMagDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel(_bazaUstawienPlikowych);
				_windowService.ShowWindow(wfMagDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel, "WAPRO MAG -> " + nazwa);
			}
			else if (result == MetodaEksportuEnum.AllegroValroviaKurier48)
			{
				WfMagDoAllegroValrovia48UstawieniaViewModel wfMagDoAllegroValrovia48UstawieniaViewModel = new WfMagDoAllegroValrovia48UstawieniaViewModel(_bazaUstawienPlikowych);
				_windowService.ShowWindow(wfMagDoAllegroValrovia48UstawieniaViewModel, "WAPRO MAG -> " + nazwa);
			}
			else if (result == MetodaEksportuEnum.PocztaValroviaKurier2021)
			{
				WfMagDoValroviaKurier2021UstawieniaViewModel wfMagDoValroviaKurier2021UstawieniaViewModel = new WfMagDoValroviaKurier2021UstawieniaViewModel(_windowService, _messageService, _bazaUstawienPlikowych);
				_windowService.ShowWindow(wfMagDoValroviaKurier2021UstawieniaViewModel, "WAPRO - Valrovia 2.0");
			}
			else if (result == MetodaEksportuEnum.DeltaKurier)
			{
				WfMagDoDeltaUstawieniaView wfMagDoDeltaUstawieniaView = new WfMagDoDeltaUstawieniaView();
				wfMagDoDeltaUstawieniaView.ShowDialog();
			}
			else if (result == MetodaEksportuEnum.AllegroDpd)
			{
				// AllegroDpd and DPD share the same view and view model but read different
				// settings files.
				WfMagDoDpdUstawieniaView wfMagDoDpdUstawieniaView = new WfMagDoDpdUstawieniaView(new WfMagDoDpdUstawieniaViewModel(_bazaUstawienPlikowych.ZPliku<WfMagDoAllegroDpdUstawienia>(WfMagDoAllegroDpdUstawienia.NAZWA_PLIKU), _bazaUstawienPlikowych));
				wfMagDoDpdUstawieniaView.ShowDialog();
			}
			else if (result == MetodaEksportuEnum.DPD)
			{
				WfMagDoDpdUstawieniaView wfMagDoDpdUstawieniaView2 = new WfMagDoDpdUstawieniaView(new WfMagDoDpdUstawieniaViewModel(_bazaUstawienPlikowych.ZPliku<WfMagDoDpdUstawienia>(WfMagDoDpdUstawienia.NAZWA_PLIKU), _bazaUstawienPlikowych));
				wfMagDoDpdUstawieniaView2.ShowDialog();
			}
			else if (result == MetodaEksportuEnum.DpdPickUp)
			{
				_bazaUstawienPlikowych.ZPliku<WfMagDoDpdPickUpUstawienia>(WfMagDoDpdPickUpUstawienia.NAZWA_PLIKU);
				WfMagDoDpdPickUpUstawieniaViewModel vm = new WfMagDoDpdPickUpUstawieniaViewModel(_windowService, _messageService, _bazaUstawienPlikowych);
				_windowService.ShowWindow(vm, "WAPRO - DPD PickUp");
			}
			else if (result == MetodaEksportuEnum.JasFbg)
			{
				WfMagDoJasUstawieniaViewModel vm = new WfMagDoJasUstawieniaViewModel(this._windowService, this._messageService, this._bazaUstawien, this._bazaUstawienPlikowych);
				_windowService.ShowWindow(vm, "WAPRO - JAS-FBG");
			}
			else if (result == MetodaEksportuEnum.PaczkaWRuch)
			{
				WfMagDoPWRUstawieniaView wfMagDoPWRUstawieniaView = new WfMagDoPWRUstawieniaView();
				wfMagDoPWRUstawieniaView.ShowDialog();
			}
			else if (result == MetodaEksportuEnum.Raben)
			{
				// The packaging dictionary comes from the current profile, and the dictionary
				// values come from history.
				SlownikOpakowanRaben slownikOpakowanRaben = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<SlownikOpakowanRaben>(RodzajUstawienia.RabenSlownikOpakowan);
				WfMagDoRabenUstawieniaViewModel vm = new WfMagDoRabenUstawieniaViewModel(this._windowService, this._messageService, this._bazaUstawienPlikowych, this._historia.WartosciSlownikowe, slownikOpakowanRaben);
				_windowService.ShowWindow(vm, "WAPRO - RABEN");
			}
			else if (result == MetodaEksportuEnum.Suus)
			{
				WfMagDoSuusUstawieniaViewModel vm = new WfMagDoSuusUstawieniaViewModel(this._windowService, this._messageService, this._bazaUstawienPlikowych);
				_windowService.ShowWindow(vm, "WAPRO - SUUS");
			}
			else if (result == MetodaEksportuEnum.WzaAllegroPunkty)
			{
				WfMagDoWzaAllegroPunktyUstawienia punktyUstawienia = _bazaUstawienPlikowych.ZPliku<WfMagDoWzaAllegroPunktyUstawienia>(WfMagDoWzaAllegroPunktyUstawienia.NAZWA_PLIKU);
				WfMagDoWzaUstawieniaViewModel vm = new WfMagDoWzaUstawieniaViewModel(_bazaUstawienPlikowych, punktyUstawienia, _windowService, _messageService);
				_windowService.ShowWindow(vm, "WAPRO - Allegro One");
			}
			else if (result == MetodaEksportuEnum.WzaAllegroDpdOdbiorWPunkcie || result == MetodaEksportuEnum.WzaAllegroOneUps || result == MetodaEksportuEnum.WzaAllegroOneBoxOneKurier || result == MetodaEksportuEnum.WzaAllegroOnePunktOneKurier || result == MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie || result == MetodaEksportuEnum.WzaAllegroPaczkomaty || result == MetodaEksportuEnum.WzaAllegroOdbiorWPunkcieValrovia || result == MetodaEksportuEnum.WzaAllegroAutomatValrovia || result == MetodaEksportuEnum.WzaAllegroOneBox || result == MetodaEksportuEnum.WzaAllegroOnePunkt || result == MetodaEksportuEnum.WzaAllegroOneBoxOneKurierDzis)
			{
				string nazwaPliku = WfMagDoWzaNazwyUstawien.GetNazwa(result);
				WfMagDoWzaPunktyUstawienia wzaUstawienia = _bazaUstawienPlikowych.ZPliku<WfMagDoWzaPunktyUstawienia>(nazwaPliku);
				wzaUstawienia.UstawNazwaPliku(nazwaPliku);
				WfMagDoWzaUstawieniaViewModel vm = new WfMagDoWzaUstawieniaViewModel(_bazaUstawienPlikowych, wzaUstawienia, _windowService, _messageService);
				MetodaEksportu wzaMetody = MetodyEksportu.Instance.GetMetoda(result);
				_windowService.ShowWindow(vm, "WAPRO - " + wzaMetody.Nazwa);
			}
			else if (result == MetodaEksportuEnum.WzAAllegroUpsDo10 || result == MetodaEksportuEnum.WzaUps || result == MetodaEksportuEnum.WzaAllegroDpd || result == MetodaEksportuEnum.WzaDpd || result == MetodaEksportuEnum.WzaFedex || result == MetodaEksportuEnum.WzaAllegroDpdZaGranice || result == MetodaEksportuEnum.WzaAllegroOneKurierXpress || result == MetodaEksportuEnum.WzaAllegroOneKurierJutro || result == MetodaEksportuEnum.WzaAllegroOneKurierDzis || result == MetodaEksportuEnum.WzaAllegroKurierValrovia || result == MetodaEksportuEnum.WzaAllegroKurierDhl || result == MetodaEksportuEnum.WzaAllegro)
			{
				string nazwaPliku = WfMagDoWzaNazwyUstawien.GetNazwa(result);
				WfMagDoWzaUstawienia wzaUstawienia = _bazaUstawienPlikowych.ZPliku<WfMagDoWzaUstawienia>(nazwaPliku);
				wzaUstawienia.UstawNazwaPliku(nazwaPliku);
				WfMagDoWzaUstawieniaViewModel vm = new WfMagDoWzaUstawieniaViewModel(_bazaUstawienPlikowych, wzaUstawienia, _windowService, _messageService);
				MetodaEksportu wzaMetody = MetodyEksportu.Instance.GetMetoda(result);
				_windowService.ShowWindow(vm, "WAPRO - " + wzaMetody.Nazwa);
			}
			else if (result == MetodaEksportuEnum.WysylamZAllegro)
			{
				// Collects the delivery services from every configured Wza account, so the dialog
				// can offer any of them.
				List<ReferencjaUslugiDostawyWza> uslugiZeWszystkichKont = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaWza>(RodzajUstawienia.WzaKonta).GetUslugiZeWszystkichKont();
				WfMagDoWzaWyborUslugiUstawieniaViewModel vm = new WfMagDoWzaWyborUslugiUstawieniaViewModel(_windowService, _messageService, _bazaUstawienPlikowych, uslugiZeWszystkichKont);
				_windowService.ShowWindow(vm, "WAPRO Mag- " + nazwa);
			}
		}

		/// <summary>
		/// Offers the methods of interface Inny that list WfMagZam among their sources. Cancelling
		/// or choosing Brak returns. For the chosen method it derives the settings file name, reads
		/// the settings from it and sets NazwaPliku on that object, then opens the view model with
		/// the method and the settings store.
		/// </summary>
		private void UruchomUstawieniaPrzetwarzaniaApaczkaExecute()
		{
			List<MetodaEksportu> csvMetody = MetodyEksportu.Instance.GetMetodyInterfejsu(InterfejsPrzewoznika.Inny).Where(x => x.DostepneDla.Contains(Zrodlo.WfMagZam)).ToList();
			MetodaEksportu metodaEksportu = new WybierzMetodeEksportu(_windowService).Wybierz(csvMetody, "Wybierz metodę dla której chcesz edytować ustawienia");
			if (metodaEksportu == null || metodaEksportu.Metoda == MetodaEksportuEnum.Brak)
			{
				return;
			}
			string nazwaPliku = WfMagDoApaczkaUstawienia.UstalNazwaPliku(metodaEksportu.Metoda);
			_bazaUstawienPlikowych.ZPliku<WfMagDoApaczkaUstawienia>(nazwaPliku).NazwaPliku = nazwaPliku;
			WfMagDoApaczkaUstawieniaViewModel vm = new WfMagDoApaczkaUstawieniaViewModel(_windowService, _messageService, metodaEksportu.Metoda, _bazaUstawienPlikowych);
			_windowService.ShowWindow(vm, "WAPRO - " + metodaEksportu.Nazwa);
		}

		public bool CanPrzetwarzanieDoDhlExecute()
		{
			return true;
		}

		public void PrzetwarzanieDoDhlExecute()
		{
			WfMagDoDhlUstawieniaView wfMagDoDhlUstawieniaView = new WfMagDoDhlUstawieniaView();
			wfMagDoDhlUstawieniaView.ShowDialog();
		}

		/// <summary>
		/// Enabled only while CzyJestPolaczenieDoWfMaga is true. Its setter raises the event that
		/// makes the UI check this again.
		/// </summary>
		private bool CanPrzetwarzanieDoFedExExecute()
		{
			if (CzyJestPolaczenieDoWfMaga)
			{
				return true;
			}
			return false;
		}

		private void PrzetwarzanieDoFedExExecute()
		{
			PrzetwarzanieDoWfMagV przetwarzanieDoWfMagV = new PrzetwarzanieDoWfMagV();
			przetwarzanieDoWfMagV.ShowDialog();
		}

		public bool CanPrzetwarzanieDoGlsExecute()
		{
			return true;
		}

		public void PrzetwarzanieDoGlsExecute()
		{
			WfMagDoGlsUstawieniaView wfMagDoGlsUstawieniaView = new WfMagDoGlsUstawieniaView();
			wfMagDoGlsUstawieniaView.ShowDialog();
		}

		public bool CanPrzetwarzanieDoGeisCargoExecute()
		{
			return true;
		}

		/// <summary>
		/// Passes the view model the names of the handling-unit codes from the Geis dictionary in
		/// history.
		/// </summary>
		public void PrzetwarzanieDoGeisCargoExecute()
		{
			WfMagDoGeisCargoUstawieniaViewModel vm = new WfMagDoGeisCargoUstawieniaViewModel((from x in _historia.WartosciSlownikowe.GetNazwaOpis(SlownikDefionowany.KodyJednManipulacyjnychGeis)
				select x.Nazwa).ToList());
			_windowService.ShowWindow(vm, "WAPRO - GEIS");
		}

		public bool CanPrzetwarzanieDoUpsExecute()
		{
			return true;
		}

		public void PrzetwarzanieDoUpsExecute()
		{
			WfMagDoUpsUstawieniaView wfMagDoUpsUstawieniaView = new WfMagDoUpsUstawieniaView();
			wfMagDoUpsUstawieniaView.ShowDialog();
		}

		public bool CanPrzetwarzanieDoPrzeyslkaBiznesowaExecute()
		{
			return true;
		}

		public void PrzetwarzanieDoPrzeyslkaBiznesowaExecute()
		{
			UstawieniaDokumentDoBiznsowaView ustawieniaDokumentDoBiznsowaView = new UstawieniaDokumentDoBiznsowaView();
			ustawieniaDokumentDoBiznsowaView.ShowDialog();
		}

		public bool CanPrzetwarzanieDoUslugaKurierskaExecute()
		{
			return true;
		}

		public void PrzetwarzanieDoUslugaKurierskaExecute()
		{
			UstawieniaDokumentDoUslugaKurierskaView ustawieniaDokumentDoUslugaKurierskaView = new UstawieniaDokumentDoUslugaKurierskaView();
			ustawieniaDokumentDoUslugaKurierskaView.ShowDialog();
		}

		public bool CanPrzetwarzanieDoPrzeyslkaPoleconaExecute()
		{
			return true;
		}

		public void PrzetwarzanieDoPrzeyslkaPoleconaExecute()
		{
			UstawieniaDokumentDoPoleconaView ustawieniaDokumentDoPoleconaView = new UstawieniaDokumentDoPoleconaView();
			ustawieniaDokumentDoPoleconaView.ShowDialog();
		}

		public bool CanPrzetwarzanieDoPrzeyslkaFirmowaPoleconaExecute()
		{
			return true;
		}

		public void PrzetwarzanieDoPrzeyslkaFirmowaPoleconaExecute()
		{
			UstawieniaDokumentDoFirmowaPoleconaView ustawieniaDokumentDoFirmowaPoleconaView = new UstawieniaDokumentDoFirmowaPoleconaView();
			ustawieniaDokumentDoFirmowaPoleconaView.ShowDialog();
		}

		public bool CanPrzetwarzanieDoPrzeyslkaTbaExecute()
		{
			return true;
		}

		public void PrzetwarzanieDoPrzeyslkaTbaExecute()
		{
			UstawieniaWfMagDoTbaView ustawieniaWfMagDoTbaView = new UstawieniaWfMagDoTbaView();
			ustawieniaWfMagDoTbaView.ShowDialog();
		}

		public bool CanUstawieniaPatronServiceExecute()
		{
			return true;
		}

		public void UstawieniaPatronServiceExecute()
		{
			WfMagDoPatronUstawieniaView wfMagDoPatronUstawieniaView = new WfMagDoPatronUstawieniaView();
			wfMagDoPatronUstawieniaView.ShowDialog();
		}

		public bool CanUstawieniaInPostKurierExecute()
		{
			return true;
		}

		public void UstawieniaInPostKurierExecute()
		{
			WfMagDoInPostKurierUstawieniaView wfMagDoInPostKurierUstawieniaView = new WfMagDoInPostKurierUstawieniaView();
			wfMagDoInPostKurierUstawieniaView.ShowDialog();
		}

		public bool CanUstawieniaInPostPaczkomatyExecute()
		{
			return true;
		}

		public void UstawieniaInPostPaczkomatyExecute()
		{
			WfMagDoPaczkomatyUstawieniaView wfMagDoPaczkomatyUstawieniaView = new WfMagDoPaczkomatyUstawieniaView();
			wfMagDoPaczkomatyUstawieniaView.ShowDialog();
		}

		public bool CanUstawieniaOmnisellExecute()
		{
			return true;
		}

		public void UstawieniaOmnisellExecute()
		{
			MagDoOmnisellUstawieniaView magDoOmnisellUstawieniaView = new MagDoOmnisellUstawieniaView();
			magDoOmnisellUstawieniaView.ShowDialog();
		}

		/// <summary>
		/// Payment forms are queried only while connected, otherwise the dialog gets an empty list.
		/// Download settings are read again after the dialog whatever the user did, so the next
		/// fetch uses them.
		/// </summary>
		private void OtworzParametryExecute()
		{
			List<string> wfMagFormatyPlatnosci = (CzyJestPolaczenieDoWfMaga ? _wfmag.PobierzFormyPlatnosci() : new List<string>());
			KonfiguracjaPobieranychDokumentowVM vm = new KonfiguracjaPobieranychDokumentowVM(wfMagFormatyPlatnosci, _windowService);
			KonfiguracjaPobieranychDokumentowV konfiguracjaPobieranychDokumentowV = new KonfiguracjaPobieranychDokumentowV(vm);
			konfiguracjaPobieranychDokumentowV.ShowDialog();
			_ustawieniaPobierania = DorvaTor.WFMAG.MODEL.USTAWIENIA.PobieraneDokumenty.Odczytaj();
		}

		public bool CanPrzygotujListyZbiorczoExecute()
		{
			return true;
		}

		/// <summary>
		/// Works only on marked documents in the grid. In operator-driven mode each marked order is
		/// exported on its own with its own method, and other documents are skipped with a message.
		/// In any other mode one method is chosen from the first marked document and used for all
		/// of them.
		/// </summary>
		public void PrzygotujListyZbiorczoExecute()
		{
			List<DokumentWfMag> zaznaczone = WyswietlaneDokumenty.Where((DokumentWfMag p) => p.Zaznaczony).ToList();
			if (!zaznaczone.Any())
			{
				DXMessageBox.Show("Najpierw zaznacz paczki.", "Przygotowanie listów", MessageBoxButton.OK, MessageBoxImage.Hand);
				return;
			}
			if (FiltryAplikacji.WfMagWybranyRodzajUruchomienia == RodzajUruchomieniaEksportu.SterowanieOperatoremPrzesylki)
			{
				// For example, five marked documents of which three come from WfMagZam: three
				// exports run, then the message about the other two is shown.
				List<DokumentWfMag> zamowienia = zaznaczone.Where((DokumentWfMag x) => x.Zrodlo == Zrodlo.WfMagZam).ToList();
				foreach (DokumentWfMag dokument in zamowienia)
				{
					// An empty parameter makes Eksportuj find the method for each order
					// separately. A thrown exception stops the remaining orders.
					Eksportuj(dokument, string.Empty);
				}
				if (zaznaczone.Count > zamowienia.Count)
				{
					DXMessageBox.Show("W trybie sterowania operatorem przesyłki można przygotować tylko zamówienia", "Przygotowanie listów", MessageBoxButton.OK, MessageBoxImage.Hand);
				}
				return;
			}
			// The prompt text carries the count, for example "Eksport zbiorczy. Ilość: 4", and
			// only the first marked document is used to choose the method.
			MetodaEksportuEnum metodaEksportuEnum = WfMagStatyczne.WyznaczenieMetodyEksportu($"Eksport zbiorczy. Ilość: {zaznaczone.Count}", zaznaczone[0], FiltryAplikacji, _wlaczoneMetodyDlaModulu, DostepneMetodyEksportuWyborReczny.ToList(), _ustMapowaniaOperatoraPrzesylki, _ustMapowaniaFormaDostawy, this._ustMapowaniaTekstuNaPrzewoznika);
			if (metodaEksportuEnum != MetodaEksportuEnum.Brak)
			{
				foreach (DokumentWfMag dokument in zaznaczone)
				{
					WfMagStatyczne.Eksportuj(dokument, czyEdycjaPrzedEksportem: false, _wfmag, _historia, metodaEksportuEnum, _poEksporcie, this._messageService, this._windowService, this._powiadomienia, this._eksportService, this._ustMapowaniaOperatoraPrzesylki, _ustawieniaKompletacji, false, _kontrolaUzytkownika, this._bazaUstawienPlikowych);
				}
			}
			else
			{
				DXMessageBox.Show("Aby uruchomić eksport należy wybrać metodę eksportu", "Przygotowanie listów", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
		}

		/// <summary>
		/// Needs the history connection as it was at construction and a selected document. The
		/// parameter is not checked here.
		/// </summary>
		private bool CanEksportWybranegoExecute(object parametr)
		{
			if (_czyJestPolaczenieZHistoria)
			{
				return WybranyDokument != null;
			}
			return false;
		}

		/// <summary>
		/// Exceptions, including those from a null parameter, are logged and shown to the user
		/// instead of leaving the command.
		/// </summary>
		private void EksportWybranegoExecute(object parametr)
		{
			try
			{
				Eksportuj(WybranyDokument, parametr.ToString(), czyEdycja: false);
			}
			catch (Exception ex)
			{
				Loger.Instance.ZalogujBlad(ex);
				WyswietlenieBleduService.Wyswietl(ex);
			}
		}

		private bool CanEksportWybranegoEdycjaExecute(object parametr)
		{
			if (_czyJestPolaczenieZHistoria)
			{
				return WybranyDokument != null;
			}
			return false;
		}

		/// <summary>
		/// Same as EksportWybranegoExecute, but it opens the edit step before export and has no try
		/// block, so exceptions reach the caller.
		/// </summary>
		private void EksportWybranegoEdycjaExecute(object parametr)
		{
			Eksportuj(WybranyDokument, parametr.ToString(), czyEdycja: true);
		}

		public bool CanWykonajKrokiPoEksporcieDlaWybranegoExecute()
		{
			return NieprzetworzoneNadania.CzyMozliwePrzetworzenie(WybranyDokument);
		}

		/// <summary>
		/// Gets the history records of the selected document that still need after-export steps and
		/// runs the steps for each. The document's shipment data is then read again so the grid
		/// shows the new state. An empty list returns without a refresh.
		/// </summary>
		public void WykonajKrokiPoEksporcieDlaWybranegoExecute()
		{
			NieprzetworzoneNadania nieprzetworzoneNadania = new NieprzetworzoneNadania(_messageService, _historia);
			List<RekordHistorii> list = nieprzetworzoneNadania.PobierzListyDoPrzetworzenia(WybranyDokument);
			if (!list.Any())
			{
				return;
			}
			foreach (RekordHistorii item in list)
			{
				WfMagStatyczne.WykonajKrokiPoEksporcie(WybranyDokument, item, _poEksporcie, _wfmag, _historia, _messageService, _powiadomienia, _ustMapowaniaOperatoraPrzesylki, _windowService);
			}
			WfMagStatyczne.WfMagPobierzNadania(new List<DokumentWfMag>
			{
				WybranyDokument
			}, this._wfmag.GetNazwaBazyDanych(), this._historia, this._wfmag);
		}

		public bool CanInstalujSkryptyExecute()
		{
			return CzyJestPolaczenieDoWfMaga;
		}

		/// <summary>
		/// The permission check runs before the install of the database operations starts.
		/// </summary>
		public void InstalujSkryptyExecute()
		{
			KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WfMagInstalacjaOperacji);
			new WfMagSkrypty(_windowService, _messageService, _wfmag).InstalujOperacje();
		}

		private bool CanZaznaczWszystkieExecute()
		{
			return true;
		}

		/// <summary>
		/// Marks only what the grid shows, so documents hidden by the state filter stay unmarked.
		/// </summary>
		private void ZaznaczWszystkieExecute()
		{
			for (int i = 0; i < WyswietlaneDokumenty.Count; i++)
			{
				WyswietlaneDokumenty[i].Zaznaczony = true;
			}
		}

		private bool CanOdznaczWszystkieExecute()
		{
			return true;
		}

		/// <summary>
		/// Clears marks on every fetched document, including those the state filter hides. Grid
		/// rows from the completion scan are not in this list.
		/// </summary>
		private void OdznaczWszystkieExecute()
		{
			for (int i = 0; i < PobraneDokumenty.Count; i++)
			{
				PobraneDokumenty[i].Zaznaczony = false;
			}
		}

		public bool CanOtworzUstawieniaPoEksporcieExecute()
		{
			return true;
		}

		/// <summary>
		/// Only text-type extra field definitions are read from the database for the dialog. The
		/// settings are read from the profile again after the dialog, saved or not.
		/// </summary>
		public void OtworzUstawieniaPoEksporcieExecute()
		{
			List<DefinicjaPolaWfMag> definicjePol = this._wfmag.PobierzDefinicjePol(TypPolaDodatkowegoWfMag.tekst);
			UstawieniaPoEksporcieWfMagViewModel viewModel = new UstawieniaPoEksporcieWfMagViewModel(_historia, _messageService, _windowService, _wlaczoneMetodyDlaModulu, definicjePol);
			UstawieniaPoEksporcieWfMagView ustawieniaPoEksporcieWfMagView = new UstawieniaPoEksporcieWfMagView(viewModel);
			ustawieniaPoEksporcieWfMagView.ShowDialog();
			_poEksporcie = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaPoEksporcieWfMag>(RodzajUstawienia.WfMagPoEksporcie);
		}

		public bool CanOtworzMapowanieOperatoraPrzesylkiExecute()
		{
			return true;
		}

		/// <summary>
		/// The dialog gets the current mappings, the manual method list and the operator names from
		/// the database. On save the cached object takes the new mappings and is serialised into
		/// the current profile.
		/// </summary>
		public void OtworzMapowanieOperatoraPrzesylkiExecute()
		{
			List<string> listaOperatorow = this._wfmag.PobierzListeOperatorowPrzesylek();
			MapowanieTekstuNaMetodeViewModel vm = new MapowanieTekstuNaMetodeViewModel(this._ustMapowaniaOperatoraPrzesylki.Mapowania, this.DostepneMetodyEksportuWyborReczny.ToList(), listaOperatorow);
			MapowanieTekstuNaMetodeView mapowanieTekstuNaMetodeView = new MapowanieTekstuNaMetodeView(vm);
			mapowanieTekstuNaMetodeView.ShowDialog();
			if (vm.CzyZapisany)
			{
				this._ustMapowaniaOperatoraPrzesylki.Mapowania = vm.Mapowania;
				this._historia.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.WfMagMapowanieOperatoraPrzesylki, Serializacja.SerializeObjectToString(this._ustMapowaniaOperatoraPrzesylki));
			}
		}

		/// <summary>
		/// The dialog starts from mappings read fresh from the settings store, not from the cached
		/// field. On save the cached object takes the shown mappings and is written to the profile
		/// through history.
		/// </summary>
		public void OtworzMapowanieFormyDostawyExecute()
		{
			List<FormaDostawyWfMag> listaMozliwychDostaw = _wfmag.PobierzFormyDostawy();
			MapowanieFormyDostawyNaMetodeViewModel mapowanieFormyDostawyNaMetodeViewModel = new MapowanieFormyDostawyNaMetodeViewModel(_bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaMapowaniaFormyDostawyWfMag>(RodzajUstawienia.WfMagMapowanieFormyDostawy).Mapowania, listaMozliwychDostaw, _wlaczoneMetodyDlaModulu, _messageService);
			_windowService.ShowWindow(mapowanieFormyDostawyNaMetodeViewModel, "Mapowanie formy dostawy");
			if (mapowanieFormyDostawyNaMetodeViewModel.CzyZapisany)
			{
				_ustMapowaniaFormaDostawy.Mapowania = mapowanieFormyDostawyNaMetodeViewModel.WyswietloneMapowania.ToList();
				_historia.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.WfMagMapowanieFormyDostawy, Serializacja.SerializeObjectToString(_ustMapowaniaFormaDostawy));
			}
		}

		/// <summary>
		/// The dialog saves by itself. This method only reads the setting again when a save is
		/// reported, so later exports use it.
		/// </summary>
		public void OtworzMapowanieTekstuNaPrzewoznikaExecute()
		{
			UstawieniaMapowaniaTekstuNaPrzewoznikaViewModel ustawieniaMapowaniaTekstuNaPrzewoznikaViewModel = new UstawieniaMapowaniaTekstuNaPrzewoznikaViewModel(_windowService, _messageService, _historia, _wlaczoneMetodyDlaModulu);
			_windowService.ShowWindow(ustawieniaMapowaniaTekstuNaPrzewoznikaViewModel, "Ster. map. tekstowym");
			if (ustawieniaMapowaniaTekstuNaPrzewoznikaViewModel.CzyZapisany)
			{
				_ustMapowaniaTekstuNaPrzewoznika = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaMapowaniaTekstuNaPrzewoznikaWfMag>(RodzajUstawienia.WfMagMapowanieTekstuNaPrzewoznika);
			}
		}

		public bool CanOtworzUstawieniaKompletacjiExecute()
		{
			return true;
		}

		public void OtworzUstawieniaKompletacjiExecute()
		{
			UstawieniaKompletacjiWfMagViewModel ustawieniaKompletacjiWfMagViewModel = new UstawieniaKompletacjiWfMagViewModel(this._bazaUstawien, this._messageService, this._windowService);
			_windowService.ShowWindow(ustawieniaKompletacjiWfMagViewModel, "WAPRO Mag - Kompletacja");
			if (ustawieniaKompletacjiWfMagViewModel.CzyZapisany)
			{
				_ustawieniaKompletacji = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaKompletacjiWfMag>(RodzajUstawienia.WfMagKompletacja);
			}
		}

		/// <summary>
		/// Enabled whenever a document is selected. There is no connection check.
		/// </summary>
		private bool CanKompletujDokumentExecute()
		{
			if (WybranyDokument != null)
			{
				return true;
			}
			return false;
		}

		private void KompletujDokumentExecute()
		{
			UruchomKompletacjeDokumentu(WybranyDokument);
		}

		/// <summary>
		/// Clears the grid, selection and message first, so every outcome starts clean. Stops when
		/// the version lacks the completion feature or no number is given. Documents are looked up
		/// by number across all dates. One match runs completion and is then shown. Several matches
		/// are only listed, for example "Znaleziono wiele (3) dokumentów." PobraneDokumenty is left
		/// as it was.
		/// </summary>
		public void KompletacjaDokumentuZeSkanuExecute()
		{
			WyswietlaneDokumenty.Clear();
			WybranyDokument = null;
			NumerDokumentuDoKompletacjiWiadomosc = string.Empty;
			if (!AdminPrefs.Instance.FunkcjeWWersjach.WaproMagKompletacja)
			{
				BrakWWersji.Info(_messageService);
				return;
			}
			if (string.IsNullOrWhiteSpace(NumerDokumentuDoKompletacji))
			{
				NumerDokumentuDoKompletacjiWiadomosc = "Aby uruchomić kompletację musi być podany numer dokumentu";
				return;
			}
			List<DokumentWfMag> dokumenty = _wfmag.PobierzDokumenty(_ustawieniaPobierania, FiltrDatyDokumentow.Wszystkie, DateTime.MinValue, DateTime.MaxValue, NumerDokumentuDoKompletacji, string.Empty, 0);
			if (dokumenty == null || !dokumenty.Any())
			{
				NumerDokumentuDoKompletacjiWiadomosc = "Brak dokumentów";
				return;
			}
			// Shipment data is read before completion, so the completion step sees shipments
			// already made.
			WfMagStatyczne.WfMagPobierzNadania(dokumenty, _wfmag.GetNazwaBazyDanych(), _historia, _wfmag);
			if (dokumenty.Count > 1)
			{
				NumerDokumentuDoKompletacjiWiadomosc = string.Format("Znaleziono wiele ({0}) dokumentów.", dokumenty.Count);
				WyswietlaneDokumenty = dokumenty.ToObservableCollection();
			}
			else
			{
				UruchomKompletacjeDokumentu(dokumenty[0]);
				WyswietlaneDokumenty = dokumenty.ToObservableCollection();
			}
		}

		/// <summary>
		/// Opens the handled-status list for status transfer set to errors from the last seven
		/// days.
		/// </summary>
		public void WyswietlBledyPrzenoszeniaStatusowExecute()
		{
			PrzegladanieObsluzonychStatusowViewModel przegladanieObsluzonychStatusowViewModel = new PrzegladanieObsluzonychStatusowViewModel(_historiaCore, MechanizmObslugiStatusu.WfMagPrzeniesienieStatusu, _messageService);
			przegladanieObsluzonychStatusowViewModel.TylkoBledy = true;
			przegladanieObsluzonychStatusowViewModel.LiczbaDni = 7;
			this._windowService.ShowWindow(przegladanieObsluzonychStatusowViewModel, "Obsłużone statusy");
		}

		/// <summary>
		/// Runs completion and, if not cancelled, acts on the chosen follow-up.
		/// WystawListPrzewozowy exports straight away, WystawListPrzewozowyZEdycja exports after
		/// editing, and any other value does nothing. historia is passed twice because the call
		/// takes it in two places.
		/// </summary>
		private void UruchomKompletacjeDokumentu(DokumentWfMag dokument)
		{
			AkcjaPoZakonczeniuKompletacji akcja = WfMagStatyczne.KompletujDokument(dokument, this._messageService, this._windowService, this._wfmag, this._ustawieniaKompletacji, this._historia, this._kontrolaUzytkownika, this._historia, out bool anulowanoKompletacje);
			if (anulowanoKompletacje)
			{
				return;
			}
			switch (akcja)
			{
			case AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowy:
				Eksportuj(dokument, string.Empty);
				break;
			case AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowyZEdycja:
				Eksportuj(dokument, string.Empty, czyEdycja: true);
				break;
			}
		}

		/// <summary>
		/// Throws for a null document. When parametr parses as a MetodaEksportuEnum name, that
		/// method is used directly. An empty or other text fails to parse, and the method is then
		/// chosen from the filters, the enabled methods and the three mappings, possibly by asking
		/// the user. Enum.TryParse also accepts numeric text such as "2".
		/// </summary>
		private void Eksportuj(DokumentWfMag wybranyDokument, string parametr, bool czyEdycja = false)
		{
			if (wybranyDokument == null)
			{
				throw new ArgumentNullException("wybranyDokument");
			}
			MetodaEksportuEnum result = MetodaEksportuEnum.Brak;
			if (Enum.TryParse<MetodaEksportuEnum>(parametr, out result))
			{
				WfMagStatyczne.Eksportuj(wybranyDokument, czyEdycja, _wfmag, _historia, result, _poEksporcie, this._messageService, this._windowService, this._powiadomienia, this._eksportService, this._ustMapowaniaOperatoraPrzesylki, _ustawieniaKompletacji, false, _kontrolaUzytkownika, this._bazaUstawienPlikowych);
				return;
			}
			result = WfMagStatyczne.WyznaczenieMetodyEksportu("Wybierz metodę eksportu dokumentu " + wybranyDokument.Numer, wybranyDokument, FiltryAplikacji, _wlaczoneMetodyDlaModulu, DostepneMetodyEksportuWyborReczny.ToList(), _ustMapowaniaOperatoraPrzesylki, _ustMapowaniaFormaDostawy, this._ustMapowaniaTekstuNaPrzewoznika);
			if (result != MetodaEksportuEnum.Brak)
			{
				WfMagStatyczne.Eksportuj(wybranyDokument, czyEdycja, _wfmag, _historia, result, _poEksporcie, this._messageService, this._windowService, this._powiadomienia, this._eksportService, this._ustMapowaniaOperatoraPrzesylki, _ustawieniaKompletacji, false, _kontrolaUzytkownika, this._bazaUstawienPlikowych);
			}
			else
			{
				// Brak means no method was chosen. Callers without their own try block let this
				// exception through, which skips whatever they would do next.
				throw new KomunikatException("Eksport zatrzymany - nie wybrano metody eksportu");
			}
		}

		/// <summary>
		/// Tests a connection only when the settings are complete, using a separate service built
		/// from the given settings. The &amp;&amp; short-circuits, so incomplete settings give
		/// false without trying to connect.
		/// </summary>
		private bool WerfikacjaPolaczenia(Konfiguracja konfiguracjaBazy)
		{
			bool result = false;
			if (konfiguracjaBazy.CzyWprowadzoneUstawienia && new WfMagService(konfiguracjaBazy).TestPolaczenia())
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Copies the delegate to a local first, so a handler removed on another thread between the
		/// check and the call cannot cause a null call.
		/// </summary>
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChangedEventHandler propertyChanged = this._propertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, eventArgs);
			}
		}
	}
}
