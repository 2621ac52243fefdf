/*
 * View model for a panel that lists Subiekt GT documents and starts exports, packing and warehouse
 * actions from them. The constructor first calls Inicjalizacja to give every collection and
 * setting a default, then stores the injected services and loads per-profile settings through the
 * history store. It then connects to Subiekt GT and loads the enabled export methods from a
 * settings file. Only when the connection succeeds does it fill the warehouse, flag and category
 * lists, and it may then reserve Sfera and start automatic downloading. Setters for the connection
 * flags, the export-method list and the document ID restriction raise change notifications for the
 * commands whose availability depends on them.
 */
using Microsoft.Win32;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.MAGAZYN;
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;
using DorvaTor.SUBIEKT_GT.MODEL.PACZKI;
using DorvaTor.SUBIEKT_GT.SFERA;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.PRZEWOZNIK;
using DorvaTor.View.UPRAWNIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.KONWERTERY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY.KOMPLETACJA;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Timers;
using System.Windows;
using System.Windows.Forms;
using DevExpress.Xpf.CodeView;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
	public partial class DokumentySubiektGTViewModel : PanelBaseViewModel
	{
		/// <summary>
		/// Public, mutable list that starts with two action code strings.
		/// </summary>
		public List<string> KodyAkcji = new List<string>()
		{
			"PPEDIT", "PPEDIT1"
		};

		#region Prywatne

		/// <summary>
		/// Created with a default configuration in Inicjalizacja, then replaced by
		/// OdswiezPolaczenieDoSubiekta with one built from the configuration it reads.
		/// </summary>
		private SubiektGTService _subiekt;
		/// <summary>
		/// Stays null until something assigns it; OdswiezPolaczenieDoSubiekta ends the Sfera
		/// session only when this is set.
		/// </summary>
		private SferaGtService _sfera;
		private readonly Historia _historia;
		private readonly Model.Baza.BazaDanychPP _historiaCore;
		private KonfiguracjaMetod _konfiguracjaMetod;
		/// <summary>
		/// Set to a new default in Inicjalizacja and overwritten in the constructor by
		/// UstawieniaSubiektGT.Odczytaj(), before the constructor reads its Sfera and
		/// dictionary-field options.
		/// </summary>
		private UstawieniaSubiektGT _set;
		private readonly ListaKrajow _kraje;
		private SterowanieEksportemZPolaWlasnegoUstawienia _ustawieniaSterowaniaPolami;
		private SterowaniePodtytulemUstawienia _ustawieniaSterowaniaPodtytulem;
		private SterowanieUwagamiUstawienia _ustawieniaSterowaniaUwagami;
		private SterowanieRodzajemKredytuUstawienia _ustawieniaSterowaniaRodzajemKredytu;
		private KonfiguracjaBazySubiektGT _konfiguracjaPolaczenia;
		private UstawieniaKompletacjiSubiektGt _setKompletacja;
		private UstawieniaLaczeniaDokumentowSubiektGt _ustawieniaLaczeniaDokumentow;
		private readonly IMessageBoxService _messageService;
		private readonly IWindowService _windowService;
		private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
		/// <summary>
		/// Readonly, so it can only be assigned in the constructor, and that happens only when
		/// connected with both dictionary-field options on; in every other case it stays null.
		/// </summary>
		private readonly List<PoleWlasneSubiektGTZWartosciami> _polaSlownikoweSql;
		private UstawieniaRealizacjiZamowieniaSubiektGt _ustawieniaRealizacjiZamowienia;
		private UstawieniaListDoTowaruSubiektGt _setListDoTowaru;
		private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
		private readonly IPowiadomieniaService _powiadomienia;
		private UstawieniaWyboruPowiadomienSubiektGt _ustawieniaWyboruPowiadomien;
		private readonly EksportService _eksportService;
		private DefinicjePaczekSubiektGtUstawienia _definicjePaczek;
		private readonly PobieranieListyMagazynowej _pobieranieListyMagazynowej;
		/// <summary>
		/// Backing storage for the private property _ograniczenieIdDokumentow; writes should go
		/// through that property so the dependent commands are notified.
		/// </summary>
		private List<int> OgraniczenieIdDokumentow;
		private readonly IKontrolaUprawnieniaUzytkownikaView _kontrolaUzytkownika;
		private System.Timers.Timer _automatycznePobieranieDokumentowTimer;
		private readonly MapowanieRodzajuOpakowaniaService _mapowanieService;

		#region Filtry

		/// <summary>
		/// Each text is both the label shown in FiltryDaty and the value saved in
		/// Filtry.SubiektGTWybranyFiltrDaty, so changing a text stops a previously saved selection
		/// from matching its entry.
		/// </summary>
		private const string DZISIAJ = "Z dzisiaj";
		private const string OD_WCZORAJ = "Od wczoraj";
		private const string OD_3_DNI = "W ciągu 3 dni";
		private const string OD_7_DNI = "W ciągu 7 dni";
		private const string OD_30_DNI = "W ciągu 30 dni";
		private const string OD_60_DNI = "W ciagu 60 dni";
		private const string WSZYSTKIE = "Wszystkie";
		private const string ZAKRES_DAT = "Zakres dat";

		#endregion

		#endregion

		public DokumentySubiektGTViewModel(Historia historia,
			FiltryAplikacji filtry,
			KonfiguracjaMetod metody,
			ListaKrajow kraje,
			IWindowService windowService,
			IMessageBoxService messageService,
			IBazaUstawienPlikowych bazaUstawienPlikowych,
			IPowiadomieniaService powiadomienia,
			EksportService eksportService,
			Model.Baza.BazaDanychPP historiaCore,
			IKontrolaUprawnieniaUzytkownikaView kontrolaUzytkownika,
			MapowanieRodzajuOpakowaniaService mapowanieService
			) : base()
		{
			// Must run first: it builds the collections that later steps fill, such as
			// DostepneMagazyny, DostepneFlagi and FiltryDaty, and it sets placeholder values that
			// the following assignments replace.
			Inicjalizacja();
			// _messageService is assigned here, before OdswiezPolaczenieDoSubiekta, because that
			// method may show a dialog through it.
			this._messageService = messageService;
			this._windowService = windowService;
			this._bazaUstawienPlikowych = bazaUstawienPlikowych;
			this._powiadomienia = powiadomienia;
			this._pobieranieListyMagazynowej = new PobieranieListyMagazynowej(historia);
			// Replaces the default visibility settings created in Inicjalizacja with those loaded
			// from the settings file.
			this.UstawieniaWidocznosci = this._bazaUstawienPlikowych.ZPliku<WidocznoscPolSubiektGt>(WidocznoscPolSubiektGt.NAZWA_PLIKU);
			this._historia = historia;
			this.CzyJestPolaczeneiZHistoria = this._historia.CzyPolaczeniePrawidlowe;
			// The injected filter object replaces the default from Inicjalizacja; later steps in
			// this constructor may change its auto-refresh flag, date filter and selected export
			// method.
			this.Filtry = filtry;
			this._konfiguracjaMetod = metody;
			this._kraje = kraje;
			this._set = UstawieniaSubiektGT.Odczytaj();
			this._eksportService = eksportService;
			this._historiaCore = historiaCore;
			this._kontrolaUzytkownika = kontrolaUzytkownika;
			this._mapowanieService = mapowanieService;

			// Each of these per-profile settings comes from the history store for the active
			// profile, keyed by its RodzajUstawienia value.
			this._ustawieniaSterowaniaPolami =
				this._historia.PobierzUstawienieAktualnegoProfilu<SterowanieEksportemZPolaWlasnegoUstawienia>(
					RodzajUstawienia.SubiektGtSterowanieEksportem);

			this._ustawieniaSterowaniaPodtytulem =
				this._historia.PobierzUstawienieAktualnegoProfilu<SterowaniePodtytulemUstawienia>(
					RodzajUstawienia.SubiektGtSterowaniePodtytulem);


			this._ustawieniaSterowaniaUwagami =
				this._historia.PobierzUstawienieAktualnegoProfilu<SterowanieUwagamiUstawienia>(
					RodzajUstawienia.SubiektGtSterowanieUwagami);


			this._ustawieniaSterowaniaRodzajemKredytu =
				this._historia.PobierzUstawienieAktualnegoProfilu<SterowanieRodzajemKredytuUstawienia>(
					RodzajUstawienia.SubiektGtSterowanieRodzajemKredytu);

			this._setKompletacja =
				this._historia.PobierzUstawienieAktualnegoProfilu<UstawieniaKompletacjiSubiektGt>(
					RodzajUstawienia.SubiektGtKompletacja);

			this._ustawieniaLaczeniaDokumentow =
				this._historia.PobierzUstawienieAktualnegoProfilu<UstawieniaLaczeniaDokumentowSubiektGt>(
					RodzajUstawienia.SubiektGtLaczenieDokumentow);

			this._ustawieniaRealizacjiZamowienia =
				this._historia.PobierzUstawienieAktualnegoProfilu<UstawieniaRealizacjiZamowieniaSubiektGt>(RodzajUstawienia
					.SubiektGtRealizacjaZamowienia);

			this._ustawieniaWyboruPowiadomien =
				this._historia.PobierzUstawienieAktualnegoProfilu<UstawieniaWyboruPowiadomienSubiektGt>(
					RodzajUstawienia.SubiektGtWyborPowiadomien);

			this._setListDoTowaru =
				this._historia.PobierzUstawienieAktualnegoProfilu<UstawieniaListDoTowaruSubiektGt>(RodzajUstawienia
					.SubiektGtListDoTowaru);

			this._definicjePaczek =
				this._historia.PobierzUstawienieAktualnegoProfilu<DefinicjePaczekSubiektGtUstawienia>(RodzajUstawienia
					.SubiektGtDefinicjePaczek);
			
			// The order matters. The connection has to be tested before the block below uses
			// _subiekt. OdswiezenieMetod has to fill DostepneMetodyEksportu before the saved
			// export method is matched against it at the end.
			OdswiezPolaczenieDoSubiekta();
			OdswiezenieMetod();
			// Brings the date-range controls' visibility in line with the filter state just
			// assigned.
			ZmienWidocznoscFiltraDatyExecute();

			// Without a working connection the warehouse and flag lists stay empty,
			// DostepneKategorie stays unset, and neither Sfera reservation nor automatic
			// downloading is attempted.
			if (this.CzyJestPolaczenieZSubiektem)
			{
				// A default-constructed entry goes in first, so it sits ahead of the warehouses,
				// which are sorted by Symbol.
				this.DostepneMagazyny.Add(new MagazynSubiektGt());
				List<MagazynSubiektGt> dostepneMagazyny = this._subiekt.GetMagazyny2().OrderBy(x => x.Symbol).ToList();
				this.DostepneMagazyny.AddRange(dostepneMagazyny);

				List<FlagaSubiektGt> dostepneFlagi = this._subiekt.GetFlagi2();
				this.DostepneFlagi.Add(new FlagaSubiektGt());
				this.DostepneFlagi.AddRange(dostepneFlagi);

				if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtFiltrKategorii)
				{
					List<KategoriaSubiektGt> dostepneKategorie = _subiekt.PobierzKategorie();
					// A collection is created on both branches, so DostepneKategorie is not null
					// after a successful connection even when the category filter is off; only the
					// enabled branch adds the blank entry and the categories.
					this.DostepneKategorie = new ObservableCollection<KategoriaSubiektGt>();
					this.DostepneKategorie.Add(new KategoriaSubiektGt());
					this.DostepneKategorie.AddRange(dostepneKategorie);
				}
				else
				{
					this.DostepneKategorie = new ObservableCollection<KategoriaSubiektGt>();
				}

				if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtUzupelniajPolaWlasneSlownikoweWartosciami &&
					this._set.UzupelniajPolaWlasneSlownikoweWartosciami)
				{
					var pobierz = new PobieraniePolSlownikowychZWartosciami(_subiekt);
					this._polaSlownikoweSql = pobierz.Pobierz();
				}

				// Sfera is switched over only when the feature is available, automatic reservation
				// is configured and CanPrzelaczSfereExecute allows it.
				if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtRezerwacjaSfery &&
					this._set.Sfera.CzyAutomatycznaRezerwacja && CanPrzelaczSfereExecute())
				{
					PrzelaczSfereExecute();
				}

				if (this.Filtry.SubiektGtAutomatyczneOdswiezanie)
				{
					if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtAutomatycznePobieranieDokumentow)
					{
						WlaczAutomatycznePobieranieDokumentow();
					}
					else
					{
						// If automatic downloading is not available in this build, the saved flag
						// is cleared instead of starting the timer, so the filters no longer
						// report it as on.
						this.Filtry.SubiektGtAutomatyczneOdswiezanie = false;
					}
				}
			}

			// An empty or whitespace-only saved date filter falls back to "W ciągu 7 dni".
			if (string.IsNullOrWhiteSpace(this.Filtry.SubiektGTWybranyFiltrDaty))
			{
				this.Filtry.SubiektGTWybranyFiltrDaty = OD_7_DNI;
			}

			// The saved method is swapped for the matching object in DostepneMetodyEksportu, found
			// by comparing Metoda, so the selection is an item of that list. If nothing matches,
			// the saved object stays as it is.
			if (this.Filtry.SubiektGTWybranaMetodaEksportu != null)
			{
				foreach (var metoda in DostepneMetodyEksportu)
				{
					if (metoda.Metoda == this.Filtry.SubiektGTWybranaMetodaEksportu.Metoda)
					{
						this.Filtry.SubiektGTWybranaMetodaEksportu = metoda;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Builds default values for services, settings and filters, fills the fixed date filter
		/// options and export start modes, and creates the empty warehouse, flag and ID restriction
		/// lists.
		/// </summary>
		private void Inicjalizacja()
		{
			var ConfigSubieGT = new KonfiguracjaBazySubiektGT();
			this._subiekt = new SubiektGTService(ConfigSubieGT);
			this._set = new UstawieniaSubiektGT();
			this.Filtry = new FiltryAplikacji();

			this.Parametry = new ParametryWyszukiwaniaDokumentu();
			this.UstawieniaWidocznosci = new WidocznoscPolSubiektGt();
			this._konfiguracjaMetod = new KonfiguracjaMetod();

			this.FiltryDaty = new ObservableCollection<string>();
			this.FiltryDaty.Add(DZISIAJ);
			this.FiltryDaty.Add(OD_WCZORAJ);
			this.FiltryDaty.Add(OD_3_DNI);
			this.FiltryDaty.Add(OD_7_DNI);
			this.FiltryDaty.Add(OD_30_DNI);
			this.FiltryDaty.Add(OD_60_DNI);
			this.FiltryDaty.Add(WSZYSTKIE);
			this.FiltryDaty.Add(ZAKRES_DAT);

			this.RodzajeUruchomienEksportu = new ObservableCollection<string>();

			// The converter is called directly, with no parameter or culture, to get display text.
			// The six modes are added in this order, and that order is the order of
			// RodzajeUruchomienEksportu.
			this.RodzajeUruchomienEksportu.Add(
				(string) new RodzajUruchomieniaEksportuDoStringKonwerter().Convert(
					RodzajUruchomieniaEksportu.WyborZListy, null, null, null));

			this.RodzajeUruchomienEksportu.Add(
				(string) new RodzajUruchomieniaEksportuDoStringKonwerter().Convert(
					RodzajUruchomieniaEksportu.WyborPrzyEksporcie, null, null, null));

			this.RodzajeUruchomienEksportu.Add(
				(string) new RodzajUruchomieniaEksportuDoStringKonwerter().Convert(
					RodzajUruchomieniaEksportu.SterowaniePolamiWlasnymi, null, null, null));

			this.RodzajeUruchomienEksportu.Add(
				(string) new RodzajUruchomieniaEksportuDoStringKonwerter().Convert(
					RodzajUruchomieniaEksportu.SterowaniePodtytulem, null, null, null));

			this.RodzajeUruchomienEksportu.Add(
				(string) new RodzajUruchomieniaEksportuDoStringKonwerter().Convert(
					RodzajUruchomieniaEksportu.SterowanieUwagami, null, null, null));

			this.RodzajeUruchomienEksportu.Add((string)
				new RodzajUruchomieniaEksportuDoStringKonwerter().Convert(
					RodzajUruchomieniaEksportu.SterowaniePozycjaKredytu, null, null, null));

			this.DostepneMagazyny = new ObservableCollection<MagazynSubiektGt>();
			this.DostepneFlagi = new ObservableCollection<FlagaSubiektGt>();

			// Assigns through the private property, so the command availability notifications fire
			// once during setup.
			this._ograniczenieIdDokumentow = new List<int>();
		}

		/// <summary>
		/// Reloads the method configuration from its settings file, replacing whatever was assigned
		/// before. It keeps only the Subiekt GT methods that MetodyEksportu reports as enabled, and
		/// reads the context-menu methods from the same configuration.
		/// </summary>
		private void OdswiezenieMetod()
		{
			this._konfiguracjaMetod = _bazaUstawienPlikowych.ZPliku<KonfiguracjaMetod>(Model.COMON.KonfiguracjaMetod.NAZWA_PLIKU);
			var metodyEksportu =
				this._konfiguracjaMetod.GetKonfiguracjeDlaModulu(Zrodlo.SubiektGT);

			var wlaczoneMetodyEksportu =
				MetodyEksportu.Instance.GetWlaczoneMetodyNaLiscie(Zrodlo.SubiektGT, metodyEksportu);

			// Assigning a new collection always differs from the old reference, so the setter
			// re-notifies every dependent command.
			this.DostepneMetodyEksportu = new ObservableCollection<MetodaEksportu>(wlaczoneMetodyEksportu);

			this.MetodyMenuKontekstowego =
				this._konfiguracjaMetod.GetKonfiguracjaMetodKontekstowych(Zrodlo.SubiektGT);
		}

		/// <summary>
		/// Reads the saved connection configuration and builds a new service from it. Any exception
		/// during the test counts as no connection. When the connection fails, it offers to open
		/// the connection settings.
		/// </summary>
		private void OdswiezPolaczenieDoSubiekta()
		{

			this._konfiguracjaPolaczenia = KonfiguracjaBazySubiektGT.Odczytaj();
			this._subiekt = new SubiektGTService(this._konfiguracjaPolaczenia);
			try
			{
				this.CzyJestPolaczenieZSubiektem = this._subiekt.TestujPolaczenie();
				// An existing Sfera session is ended only after a connection test that does not
				// throw.
				if (this._sfera != null)
				{
					this._sfera.ZakonczSfere();
				}
			}
			catch (Exception e)
			{
				this.CzyJestPolaczenieZSubiektem = false;
			}

			if (!this.CzyJestPolaczenieZSubiektem)
			{
				if (this._messageService.Show(
						"Nie udało się połączyć do bazy Subiekt GT" + Environment.NewLine +
						"Czy uruchomić konfigurację połączenia teraz?",
						"Połączenie do Subiekt GT", MessageBoxButton.YesNo, MessageBoxImage.Question) ==
					MessageBoxResult.Yes)
				{
					WyswietlUstawieniaPolaczeniaExecute();
				}
			}
		}


		private bool _czyJestPolaczeneiZHistoria;
		public bool CzyJestPolaczeneiZHistoria
		{
			get { return this._czyJestPolaczeneiZHistoria; }
			set
			{
				// Returning early when the value is unchanged avoids re-raising the notifications
				// for the export commands.
				if (_czyJestPolaczeneiZHistoria == value)
				{
					return;
				}

				_czyJestPolaczeneiZHistoria = value;
				// These export commands depend on the history connection, so their availability
				// has to be re-evaluated when it changes.
				OnPropertyChanged(() => PrzygotujListyZbiorczo);
				OnPropertyChanged(() => EksportWybranego);
				OnPropertyChanged(() => EksportWybranegoEdycja);
				OnPropertyChanged(() => EksportPaczkiPoNumerzePelnym);
				OnPropertyChanged(() => EksportPaczkiPoNumerzeKolejnym);
				OnPropertyChanged(() => EksportPaczkiPoNumerzeOryginalu);
				OnPropertyChanged(() => EksportPaczkiPoPodtytule);
				OnPropertyChanged(() => CzyJestPolaczeneiZHistoria);
			}
		}

		private bool _czyJestPolaczenieZSubiektem;
		public bool CzyJestPolaczenieZSubiektem
		{
			get { return this._czyJestPolaczenieZSubiektem; }
			set
			{
				if (_czyJestPolaczenieZSubiektem == value)
				{
					return;
				}

				// Re-raises the commands that need a Subiekt GT connection, such as downloading
				// documents, automatic downloading and scan-based packing.
				_czyJestPolaczenieZSubiektem = value;
				OnPropertyChanged(() => PrzelaczAutomatycznePobieranie);
				OnPropertyChanged(() => WyswietlUstawieniaPolaczenia);
				OnPropertyChanged(() => PobierzDokumenty);
				OnPropertyChanged(() => PobierzInformacjeOLiscieMagazynowejWyswietl);
				OnPropertyChanged(() => PobierzInformacjeONosnikuWyswietl);
				OnPropertyChanged(() => UruchomKompletacjeZeSkanu);
				OnPropertyChanged(() => CzyJestPolaczenieZSubiektem);
			}
		}



		private ObservableCollection<MetodaEksportu> _dostepneMetodyEksportu;
		public ObservableCollection<MetodaEksportu> DostepneMetodyEksportu
		{
			get { return this._dostepneMetodyEksportu; }
			set
			{
				// Equals on collections compares references, so adding or removing items in the
				// current collection raises nothing here; only assigning a different collection
				// does.
				if (Equals(this._dostepneMetodyEksportu, value))
				{
					return;
				}

				this._dostepneMetodyEksportu = value;
				// The export, packing, merging and settings commands that depend on the available
				// methods are re-raised so their state matches the new list.
				OnPropertyChanged(() => KonfiguracjaMetod);
				OnPropertyChanged(() => OtworzUstawieniaSerowaniaPodtytulem);
				OnPropertyChanged(() => OtworzUstawieniaSerowaniaUwagami);
				OnPropertyChanged(() => OtworzUstawieniaSerowaniaPozycjaKredytu);
				OnPropertyChanged(() => PrzygotujListyZbiorczo);
				OnPropertyChanged(() => EksportWybranego);
				OnPropertyChanged(() => EksportWybranegoEdycja);
				OnPropertyChanged(() => EksportPaczkiPoNumerzePelnym);
				OnPropertyChanged(() => EksportPaczkiPoNumerzeKolejnym);
				OnPropertyChanged(() => EksportPaczkiPoNumerzeOryginalu);
				OnPropertyChanged(() => EksportPaczkiPoPodtytule);
				OnPropertyChanged(() => UruchomKompletacjeZeSkanu);
				OnPropertyChanged(() => UruchomKompletacje);
				OnPropertyChanged(() => PolaczZaznaczoneDokumenty);
				OnPropertyChanged(() =>UruchomListDoTowaru);
				OnPropertyChanged(() =>DostepneMetodyEksportu);
			}
		}

		private ObservableCollection<string> _rodzajeUruchomienEksportu;
		public ObservableCollection<string> RodzajeUruchomienEksportu
		{
			get { return _rodzajeUruchomienEksportu; }
			set
			{
				if (Equals(_rodzajeUruchomienEksportu, value))
				{
					return;
				}

				_rodzajeUruchomienEksportu = value;
				OnPropertyChanged(() => RodzajeUruchomienEksportu);
			}
		}

		/// <summary>
		/// Private property over the field OgraniczenieIdDokumentow. Its setter raises
		/// notifications for the download, warehouse list, carrier, package export and packing
		/// commands.
		/// </summary>
		private List<int> _ograniczenieIdDokumentow
		{
			get { return this.OgraniczenieIdDokumentow; }
			set
			{
				// The comparison is by reference, so changing the contents of the current list in
				// place raises no notifications; only assigning a different list does.
				if (Equals(this.OgraniczenieIdDokumentow, value))
				{
					return;
				}

				this.OgraniczenieIdDokumentow = value;
				OnPropertyChanged(() => PrzelaczAutomatycznePobieranie);
				OnPropertyChanged(() => PobierzDokumenty);
				OnPropertyChanged(() => PobierzInformacjeOLiscieMagazynowej);
				OnPropertyChanged(() => PobierzInformacjeOLiscieMagazynowejWyswietl);
				OnPropertyChanged(() => PobierzInformacjeONosniku);
				OnPropertyChanged(() => PobierzInformacjeONosnikuWyswietl);
				OnPropertyChanged(() => EksportPaczkiPoNumerzePelnym);
				OnPropertyChanged(() => EksportPaczkiPoNumerzeKolejnym);
				OnPropertyChanged(() => EksportPaczkiPoNumerzeOryginalu);
				OnPropertyChanged(() => EksportPaczkiPoPodtytule);
				OnPropertyChanged(() => UruchomKompletacjeZeSkanu);
				OnPropertyChanged(() => UruchomListDoTowaru);
				OnPropertyChanged(() => _ograniczenieIdDokumentow);
			}
		}
	}
}
