/*
 * Backs the orders screen: it fills dictionary filter lists and date defaults from the history
 * store, searches orders with those filters, and opens dialogs to add, preview, edit, delete,
 * print and export them. Each bindable setter raises PropertyChanged for itself and for the
 * command properties that depend on it; because every command getter builds a new RelayCommand,
 * those notifications make bindings fetch a command whose predicate is evaluated again. The
 * _historia connection, _historiaZlecenia and _ustZlecenia are shared by all commands, and print,
 * preview, edit and export reload each order in full by ID through PobierzZleceniePelne before
 * acting. Export picks a method from the command parameter, the filter setting or a dialog, then
 * runs the permission and demo-limit checks. The offered export methods come from a settings file
 * that OdswiezenieMetod reads at construction and again after the method configuration dialog
 * saves.
 */
using DevExpress.Xpf.CodeView;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.KONWERTERY;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.KONFIGURACJA;
using DorvaTor.View.ZLECENIA.DO_INPOST_KURIER;
using DorvaTor.View.ZLECENIA.RAPORT;
using DorvaTor.View.ZLECENIA.VIEW;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.ZLECENIA.VIEWMODEL
{
	/// <summary>
	/// View model for the order list; the parameterless constructor only runs Inicjalizacja, so the
	/// history-dependent lists stay at their defaults and the connection flag stays false.
	/// </summary>
	public class ZleceniaViewModel : INotifyPropertyChanged
	{
		/// <summary>
		/// History store connection used for searches, dictionaries, VAT rates, countries and
		/// export records; set only by the four-argument constructor.
		/// </summary>
		private Historia _historia;

		/// <summary>
		/// Order-level access built on _historia, used for add, load, update and delete.
		/// </summary>
		private HistoriaZlecenia _historiaZlecenia;

		private KonfiguracjaMetod _konfiguracjaMetod;

		/// <summary>
		/// Order settings read by UstawieniaZlecen.Odczytaj; their PozycjePobraniowe IDs are passed
		/// to every order search and full-order load.
		/// </summary>
		private UstawieniaZlecen _ustZlecenia;

		/// <summary>
		/// Export methods enabled for the list, filled by OdswiezenieMetod from the file
		/// configuration and the method registry.
		/// </summary>
		private ObservableCollection<MetodaEksportu> _dostepneMetodyEksportu;

		/// <summary>
		/// Display strings for the ways an export can be started, built in Inicjalizacja through
		/// the converter.
		/// </summary>
		private ObservableCollection<string> _rodzajeUruchomienEksportu;

		private MetodyMenuKontekstowego _metodyMenuKontekstowego;

		private FiltryAplikacji _filtry;

		private bool _czyJestPolaczenieZHistoria;

		private ObservableCollection<Zlecenie> _zlecenia;

		private Zlecenie _wybraneZlecenie;

		/// <summary>
		/// Search criteria object passed unchanged to WyszukajZlecenie; replacing it re-enables the
		/// fetch command.
		/// </summary>
		private ParametryWyszukiwaniaZlecen _parametry;

		/// <summary>
		/// Each date below has a matching ...Wlaczona flag; when the flag is false,
		/// PobierzZleceniaExecute passes DateTime.MinValue instead of the date.
		/// </summary>
		private DateTime _dataOd;

		private bool _dataOdWlaczona;

		private DateTime _dataDo;

		private bool _dataDoWlaczona;

		private DateTime _dataRealizacji;

		private bool _dataRealizacjiWlaczona;

		private DateTime _dataPrzyjecia;

		private bool _dataPrzyjeciaWlaczona;

		/// <summary>
		/// Each of these filter lists begins with the empty search entry from
		/// GetPustaDoFiltrowWyszukiwania when the history connection is valid.
		/// </summary>
		private ObservableCollection<WartoscSlownika> _rodzajeZleceniaDoWyszukiwania;

		private ObservableCollection<StawkaPodatku> _stawkiVATDoWyszukiwania;

		private ObservableCollection<WartoscSlownika> _rodzajePlatnosciDoWyszukiwania;

		private ObservableCollection<WartoscSlownika> _rodzajeUwagiDoWyszukiwania;

		private ObservableCollection<WartoscSlownika> _rodzajeStatusuDoWyszukiwania;

		private ObservableCollection<WartoscSlownika> _rodzajePriorytetowDoWyszukiwania;

		/// <summary>
		/// Printer settings captured from the first report of a batch print and copied onto every
		/// other report of that batch; null until the first print starts.
		/// </summary>
		private PrinterSettings prnSettings;

		private IPowiadomieniaService _powiadomienia;

		/// <summary>
		/// The attribute targets the compiler-generated backing field, so subscribers are not
		/// carried along if the object is serialized.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Leaves _historia and _historiaZlecenia null, so commands that use them must not run;
		/// they are disabled because the connection flag stays false.
		/// </summary>
		public ZleceniaViewModel()
		{
			Inicjalizacja();
		}

		/// <summary>
		/// The order matters: Inicjalizacja first, then the connection flag, filters and method
		/// list, and the dictionary lists only when the connection reports it is valid.
		/// </summary>
		public ZleceniaViewModel(Historia historia, FiltryAplikacji filtry, KonfiguracjaMetod metody, IPowiadomieniaService powiadomienia)
		{
			// Inicjalizacja runs first so every collection and setting is non-null even when the
			// history connection fails; the lines below then replace them.
			Inicjalizacja();
			_historia = historia;
			_historiaZlecenia = new HistoriaZlecenia(_historia, _historia);
			_powiadomienia = powiadomienia;
			// Read once here; the flag gates almost every command, and nothing else in this class
			// refreshes it.
			CzyJestPolaczenieZHistoria = _historia.CzyPolaczeniePrawidlowe;
			Filtry = filtry;
			_konfiguracjaMetod = metody;
			// Reads the method configuration from the settings file, so the file contents replace
			// the metody argument stored on the line above.
			OdswiezenieMetod();
			if (CzyJestPolaczenieZHistoria)
			{
				StawkiVATDoWyszukiwania = new ObservableCollection<StawkaPodatku>(_historia.StawkiVAT);
				// Keeps only values of the order-type dictionary; the four blocks that follow
				// repeat the same pattern for status, payment, remark and priority dictionaries.
				List<WartoscSlownika> rodzajeZlecenia = ((IEnumerable<WartoscSlownika>)_historia.WartosciSlownikowe).Where((WartoscSlownika w) => w.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajZlecenia).ToList();
				// The empty entry goes first so that index 0 is always the "no filter" choice and
				// the real values follow it.
				RodzajeZleceniaDoWyszukiwania = new ObservableCollection<WartoscSlownika> { WartoscSlownika.GetPustaDoFiltrowWyszukiwania() };
				Extensions.AddRange((IList<WartoscSlownika>)RodzajeZleceniaDoWyszukiwania, (IEnumerable<WartoscSlownika>)rodzajeZlecenia);
				List<WartoscSlownika> rodzajeStatusu = ((IEnumerable<WartoscSlownika>)_historia.WartosciSlownikowe).Where((WartoscSlownika w) => w.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajStatusuZlecenia).ToList();
				RodzajeStatusuDoWyszukiwania = new ObservableCollection<WartoscSlownika> { WartoscSlownika.GetPustaDoFiltrowWyszukiwania() };
				Extensions.AddRange((IList<WartoscSlownika>)RodzajeStatusuDoWyszukiwania, (IEnumerable<WartoscSlownika>)rodzajeStatusu);
				List<WartoscSlownika> rodzajePlatnosci = ((IEnumerable<WartoscSlownika>)_historia.WartosciSlownikowe).Where((WartoscSlownika w) => w.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajPlatnosci).ToList();
				RodzajePlatnosciDoWyszukiwania = new ObservableCollection<WartoscSlownika> { WartoscSlownika.GetPustaDoFiltrowWyszukiwania() };
				Extensions.AddRange((IList<WartoscSlownika>)RodzajePlatnosciDoWyszukiwania, (IEnumerable<WartoscSlownika>)rodzajePlatnosci);
				List<WartoscSlownika> rodzajeUwagi = ((IEnumerable<WartoscSlownika>)_historia.WartosciSlownikowe).Where((WartoscSlownika w) => w.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajUwagi).ToList();
				RodzajeUwagiDoWyszukiwania = new ObservableCollection<WartoscSlownika> { WartoscSlownika.GetPustaDoFiltrowWyszukiwania() };
				Extensions.AddRange((IList<WartoscSlownika>)RodzajeUwagiDoWyszukiwania, (IEnumerable<WartoscSlownika>)rodzajeUwagi);
				List<WartoscSlownika> rodzajePriorytetow = ((IEnumerable<WartoscSlownika>)_historia.WartosciSlownikowe).Where((WartoscSlownika p) => p.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajPriorytetu).ToList();
				RodzajePriorytetowDoWyszukiwania = new ObservableCollection<WartoscSlownika> { WartoscSlownika.GetPustaDoFiltrowWyszukiwania() };
				Extensions.AddRange((IList<WartoscSlownika>)RodzajePriorytetowDoWyszukiwania, (IEnumerable<WartoscSlownika>)rodzajePriorytetow);
				// Default search window runs from seven days before the current moment to midnight
				// today; both bounds start enabled, while realisation and acceptance dates start
				// disabled.
				DataOd = DateTime.Now.AddDays(-7.0);
				DataOdWlaczona = true;
				DataDo = DateTime.Today;
				DataDoWlaczona = true;
				DataRealizacji = DateTime.Now;
				DataPrzyjecia = DateTime.Now;
			}
		}

		/// <summary>
		/// Puts every list and setting into a usable empty state; RodzajeStatusuDoWyszukiwania and
		/// RodzajeUwagiDoWyszukiwania are not set here, so they stay null until the constructor
		/// fills them.
		/// </summary>
		private void Inicjalizacja()
		{
			DostepneMetodyEksportu = new DevExpress.Xpf.Core.LockableCollection<MetodaEksportu>();
			Parametry = new ParametryWyszukiwaniaZlecen();
			CzyJestPolaczenieZHistoria = false;
			Filtry = new FiltryAplikacji();
			_konfiguracjaMetod = new KonfiguracjaMetod();
			// Loads order settings from storage at construction; OtworzUstawieniaExecute reloads
			// them after the settings dialog closes.
			_ustZlecenia = UstawieniaZlecen.Odczytaj();
			StawkiVATDoWyszukiwania = new ObservableCollection<StawkaPodatku>();
			Zlecenia = new ObservableCollection<Zlecenie>();
			RodzajeZleceniaDoWyszukiwania = new ObservableCollection<WartoscSlownika>();
			RodzajePlatnosciDoWyszukiwania = new ObservableCollection<WartoscSlownika>();
			RodzajePriorytetowDoWyszukiwania = new DevExpress.Xpf.Core.LockableCollection<WartoscSlownika>();
			RodzajeUruchomienEksportu = new ObservableCollection<string>();
			RodzajUruchomieniaEksportuDoStringKonwerter rodzajUruchomieniaEksportuDoStringKonwerter = new RodzajUruchomieniaEksportuDoStringKonwerter();
			// Only the list-choice and choose-at-export modes are offered; ZewnetrznePrzezWS is
			// never added, and WyznaczenieMetodyEksportu throws if it is selected.
			RodzajeUruchomienEksportu.Add((string)rodzajUruchomieniaEksportuDoStringKonwerter.Convert(RodzajUruchomieniaEksportu.WyborZListy, null, null, null));
			RodzajeUruchomienEksportu.Add((string)rodzajUruchomieniaEksportuDoStringKonwerter.Convert(RodzajUruchomieniaEksportu.WyborPrzyEksporcie, null, null, null));
		}

		/// <summary>
		/// Rebuilds the export method list and context menu configuration from the settings file
		/// and replaces _konfiguracjaMetod with the file version.
		/// </summary>
		private void OdswiezenieMetod()
		{
			_konfiguracjaMetod = new DorvaTor.Model.USTAWIENIA.UstawieniaZPliku(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia)).ZPliku<DorvaTor.Model.COMON.KonfiguracjaMetod>(DorvaTor.Model.COMON.KonfiguracjaMetod.NAZWA_PLIKU);
			List<RekordKonfiguracjiMetody> konfiguracjeDlaModulu = _konfiguracjaMetod.GetKonfiguracjeDlaModulu(Zrodlo.Zlecenie);
			// A method is kept only if some configuration record has the same Metoda and is
			// enabled on the list; for example, if the registry offers A, B and C and only A and C
			// are enabled, the list becomes A, C in registry order.
			List<MetodaEksportu> dostepneMetody = MetodyEksportu.Instance.GetDostepneMetody(Zrodlo.Zlecenie).Where(m => konfiguracjeDlaModulu.Any(k => k.Metoda == m.Metoda && k.WlaczonaNaLiscie)).ToList();
			// Setting the property, rather than the field, raises the change notices that refresh
			// the export commands bound to this list.
			DostepneMetodyEksportu = new ObservableCollection<MetodaEksportu>(dostepneMetody);
			MetodyMenuKontekstowego = _konfiguracjaMetod.GetKonfiguracjaMetodKontekstowych(Zrodlo.Zlecenie);
		}

		/// <summary>
		/// Changing the method list also notifies the three export commands so their buttons and
		/// menus are rebuilt.
		/// </summary>
		public ObservableCollection<MetodaEksportu> DostepneMetodyEksportu
		{
			get
			{
				return _dostepneMetodyEksportu;
			}
			set
			{
				if (!object.Equals(_dostepneMetodyEksportu, value))
				{
					_dostepneMetodyEksportu = value;
					OnPropertyChanged(InternalEventArgsCache.EksportWybranego);
					OnPropertyChanged(InternalEventArgsCache.EksportWybranegoEdycja);
					OnPropertyChanged(InternalEventArgsCache.PrzygotujListyZbiorczo);
					OnPropertyChanged(InternalEventArgsCache.DostepneMetodyEksportu);
				}
			}
		}

		public ObservableCollection<string> RodzajeUruchomienEksportu
		{
			get
			{
				return _rodzajeUruchomienEksportu;
			}
			set
			{
				if (!object.Equals(_rodzajeUruchomienEksportu, value))
				{
					_rodzajeUruchomienEksportu = value;
					OnPropertyChanged(InternalEventArgsCache.RodzajeUruchomienEksportu);
				}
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
				if (!object.Equals(_metodyMenuKontekstowego, value))
				{
					_metodyMenuKontekstowego = value;
					OnPropertyChanged(InternalEventArgsCache.MetodyMenuKontekstowego);
				}
			}
		}

		/// <summary>
		/// Filter changes notify the add, preview, edit and export commands, because export mode
		/// and chosen method are read from Filtry when a command runs.
		/// </summary>
		public FiltryAplikacji Filtry
		{
			get
			{
				return _filtry;
			}
			set
			{
				if (!object.Equals(_filtry, value))
				{
					_filtry = value;
					OnPropertyChanged(InternalEventArgsCache.DodajZlecenie);
					OnPropertyChanged(InternalEventArgsCache.PodgladZlecenia);
					OnPropertyChanged(InternalEventArgsCache.EdycjaZlecenia);
					OnPropertyChanged(InternalEventArgsCache.EksportWybranego);
					OnPropertyChanged(InternalEventArgsCache.EksportWybranegoEdycja);
					OnPropertyChanged(InternalEventArgsCache.PrzygotujListyZbiorczo);
					OnPropertyChanged(InternalEventArgsCache.Filtry);
				}
			}
		}

		/// <summary>
		/// This flag drives the CanExecute of fetch, add, preview, edit, delete and export, so
		/// every one of those command names is notified when it changes.
		/// </summary>
		public bool CzyJestPolaczenieZHistoria
		{
			get
			{
				return _czyJestPolaczenieZHistoria;
			}
			set
			{
				if (_czyJestPolaczenieZHistoria != value)
				{
					_czyJestPolaczenieZHistoria = value;
					OnPropertyChanged(InternalEventArgsCache.PobierzZlecenia);
					OnPropertyChanged(InternalEventArgsCache.DodajZlecenie);
					OnPropertyChanged(InternalEventArgsCache.PodgladZlecenia);
					OnPropertyChanged(InternalEventArgsCache.EdycjaZlecenia);
					OnPropertyChanged(InternalEventArgsCache.UsunZlecenie);
					OnPropertyChanged(InternalEventArgsCache.EksportWybranego);
					OnPropertyChanged(InternalEventArgsCache.EksportWybranegoEdycja);
					OnPropertyChanged(InternalEventArgsCache.PrzygotujListyZbiorczo);
					OnPropertyChanged(InternalEventArgsCache.CzyJestPolaczenieZHistoria);
				}
			}
		}

		/// <summary>
		/// Assigning a new collection, as each search does, notifies the batch print, delete and
		/// batch export commands, since those act on this collection.
		/// </summary>
		public ObservableCollection<Zlecenie> Zlecenia
		{
			get
			{
				return _zlecenia;
			}
			set
			{
				if (!object.Equals(_zlecenia, value))
				{
					_zlecenia = value;
					OnPropertyChanged(InternalEventArgsCache.DrukujZbiorczoZlecenia);
					OnPropertyChanged(InternalEventArgsCache.UsunZlecenie);
					OnPropertyChanged(InternalEventArgsCache.PrzygotujListyZbiorczo);
					OnPropertyChanged(InternalEventArgsCache.Zlecenia);
				}
			}
		}

		/// <summary>
		/// Selection changes notify every command whose CanExecute tests WybraneZlecenie for null.
		/// </summary>
		public Zlecenie WybraneZlecenie
		{
			get
			{
				return _wybraneZlecenie;
			}
			set
			{
				if (!object.Equals(_wybraneZlecenie, value))
				{
					_wybraneZlecenie = value;
					OnPropertyChanged(InternalEventArgsCache.DrukujZlecenie);
					OnPropertyChanged(InternalEventArgsCache.DrukujZbiorczoZlecenia);
					OnPropertyChanged(InternalEventArgsCache.PodgladZlecenia);
					OnPropertyChanged(InternalEventArgsCache.EdycjaZlecenia);
					OnPropertyChanged(InternalEventArgsCache.UsunZlecenie);
					OnPropertyChanged(InternalEventArgsCache.EksportWybranego);
					OnPropertyChanged(InternalEventArgsCache.EksportWybranegoEdycja);
					OnPropertyChanged(InternalEventArgsCache.WybraneZlecenie);
				}
			}
		}

		public ParametryWyszukiwaniaZlecen Parametry
		{
			get
			{
				return _parametry;
			}
			set
			{
				if (!object.Equals(_parametry, value))
				{
					_parametry = value;
					OnPropertyChanged(InternalEventArgsCache.PobierzZlecenia);
					OnPropertyChanged(InternalEventArgsCache.Parametry);
				}
			}
		}

		/// <summary>
		/// Each date and flag setter notifies PobierzZlecenia along with itself, so the fetch
		/// button is re-queried after any criterion changes.
		/// </summary>
		public DateTime DataOd
		{
			get
			{
				return _dataOd;
			}
			set
			{
				if (!DateTime.Equals(_dataOd, value))
				{
					_dataOd = value;
					OnPropertyChanged(InternalEventArgsCache.PobierzZlecenia);
					OnPropertyChanged(InternalEventArgsCache.DataOd);
				}
			}
		}

		public bool DataOdWlaczona
		{
			get
			{
				return _dataOdWlaczona;
			}
			set
			{
				if (_dataOdWlaczona != value)
				{
					_dataOdWlaczona = value;
					OnPropertyChanged(InternalEventArgsCache.PobierzZlecenia);
					OnPropertyChanged(InternalEventArgsCache.DataOdWlaczona);
				}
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
				if (!DateTime.Equals(_dataDo, value))
				{
					_dataDo = value;
					OnPropertyChanged(InternalEventArgsCache.PobierzZlecenia);
					OnPropertyChanged(InternalEventArgsCache.DataDo);
				}
			}
		}

		public bool DataDoWlaczona
		{
			get
			{
				return _dataDoWlaczona;
			}
			set
			{
				if (_dataDoWlaczona != value)
				{
					_dataDoWlaczona = value;
					OnPropertyChanged(InternalEventArgsCache.PobierzZlecenia);
					OnPropertyChanged(InternalEventArgsCache.DataDoWlaczona);
				}
			}
		}

		public DateTime DataRealizacji
		{
			get
			{
				return _dataRealizacji;
			}
			set
			{
				if (!DateTime.Equals(_dataRealizacji, value))
				{
					_dataRealizacji = value;
					OnPropertyChanged(InternalEventArgsCache.PobierzZlecenia);
					OnPropertyChanged(InternalEventArgsCache.DataRealizacji);
				}
			}
		}

		public bool DataRealizacjiWlaczona
		{
			get
			{
				return _dataRealizacjiWlaczona;
			}
			set
			{
				if (_dataRealizacjiWlaczona != value)
				{
					_dataRealizacjiWlaczona = value;
					OnPropertyChanged(InternalEventArgsCache.PobierzZlecenia);
					OnPropertyChanged(InternalEventArgsCache.DataRealizacjiWlaczona);
				}
			}
		}

		public DateTime DataPrzyjecia
		{
			get
			{
				return _dataPrzyjecia;
			}
			set
			{
				if (!DateTime.Equals(_dataPrzyjecia, value))
				{
					_dataPrzyjecia = value;
					OnPropertyChanged(InternalEventArgsCache.PobierzZlecenia);
					OnPropertyChanged(InternalEventArgsCache.DataPrzyjecia);
				}
			}
		}

		public bool DataPrzyjeciaWlaczona
		{
			get
			{
				return _dataPrzyjeciaWlaczona;
			}
			set
			{
				if (_dataPrzyjeciaWlaczona != value)
				{
					_dataPrzyjeciaWlaczona = value;
					OnPropertyChanged(InternalEventArgsCache.PobierzZlecenia);
					OnPropertyChanged(InternalEventArgsCache.DataPrzyjeciaWlaczona);
				}
			}
		}

		public ObservableCollection<WartoscSlownika> RodzajeZleceniaDoWyszukiwania
		{
			get
			{
				return _rodzajeZleceniaDoWyszukiwania;
			}
			set
			{
				if (!object.Equals(_rodzajeZleceniaDoWyszukiwania, value))
				{
					_rodzajeZleceniaDoWyszukiwania = value;
					// Notifies DodajZlecenie because adding an order takes element 0 of this list
					// as the default type.
					OnPropertyChanged(InternalEventArgsCache.DodajZlecenie);
					OnPropertyChanged(InternalEventArgsCache.RodzajeZleceniaDoWyszukiwania);
				}
			}
		}

		public ObservableCollection<StawkaPodatku> StawkiVATDoWyszukiwania
		{
			get
			{
				return _stawkiVATDoWyszukiwania;
			}
			set
			{
				if (!object.Equals(_stawkiVATDoWyszukiwania, value))
				{
					_stawkiVATDoWyszukiwania = value;
					OnPropertyChanged(InternalEventArgsCache.StawkiVATDoWyszukiwania);
				}
			}
		}

		public ObservableCollection<WartoscSlownika> RodzajePlatnosciDoWyszukiwania
		{
			get
			{
				return _rodzajePlatnosciDoWyszukiwania;
			}
			set
			{
				if (!object.Equals(_rodzajePlatnosciDoWyszukiwania, value))
				{
					_rodzajePlatnosciDoWyszukiwania = value;
					// Notifies OtworzUstawienia because the settings dialog receives a copy of
					// this list when it opens.
					OnPropertyChanged(InternalEventArgsCache.OtworzUstawienia);
					OnPropertyChanged(InternalEventArgsCache.RodzajePlatnosciDoWyszukiwania);
				}
			}
		}

		public ObservableCollection<WartoscSlownika> RodzajeUwagiDoWyszukiwania
		{
			get
			{
				return _rodzajeUwagiDoWyszukiwania;
			}
			set
			{
				if (!object.Equals(_rodzajeUwagiDoWyszukiwania, value))
				{
					_rodzajeUwagiDoWyszukiwania = value;
					OnPropertyChanged(InternalEventArgsCache.RodzajeUwagiDoWyszukiwania);
				}
			}
		}

		public ObservableCollection<WartoscSlownika> RodzajeStatusuDoWyszukiwania
		{
			get
			{
				return _rodzajeStatusuDoWyszukiwania;
			}
			set
			{
				if (!object.Equals(_rodzajeStatusuDoWyszukiwania, value))
				{
					_rodzajeStatusuDoWyszukiwania = value;
					OnPropertyChanged(InternalEventArgsCache.RodzajeStatusuDoWyszukiwania);
				}
			}
		}

		public ObservableCollection<WartoscSlownika> RodzajePriorytetowDoWyszukiwania
		{
			get
			{
				return _rodzajePriorytetowDoWyszukiwania;
			}
			set
			{
				if (!object.Equals(_rodzajePriorytetowDoWyszukiwania, value))
				{
					_rodzajePriorytetowDoWyszukiwania = value;
					OnPropertyChanged(InternalEventArgsCache.RodzajePriorytetowDoWyszukiwania);
				}
			}
		}

		/// <summary>
		/// Each read creates a new RelayCommand; the same holds for every command property below,
		/// which is why setters raise their names.
		/// </summary>
		public ICommand PobierzZlecenia => new RelayCommand(PobierzZleceniaExecute, CanPobierzZleceniaExecute);

		public bool CanPobierzZleceniaExecute()
		{
			return CzyJestPolaczenieZHistoria;
		}

		/// <summary>
		/// Runs a search with the current criteria, then stamps each found order with its most
		/// recent export record.
		/// </summary>
		public void PobierzZleceniaExecute()
		{
			// IDs of the configured collection-payment positions, taken from order settings and
			// passed to the search along with the dictionaries, VAT rates and countries.
			List<int> idPozycjiPobraniowych = _ustZlecenia.PozycjePobraniowe.Select((WartoscSlownika x) => x.ID).ToList();
			// A new HistoriaZlecenia is built for each search instead of reusing
			// _historiaZlecenia.
			HistoriaZlecenia historiaZlecenia = new HistoriaZlecenia(_historia, _historia);
			// A disabled date goes in as DateTime.MinValue; for example, with only DataOdWlaczona
			// on, the call gets DataOd and then three MinValue dates.
			List<Zlecenie> list = historiaZlecenia.WyszukajZlecenie(Parametry, DataOdWlaczona ? DataOd : DateTime.MinValue, DataDoWlaczona ? DataDo : DateTime.MinValue, DataRealizacjiWlaczona ? DataRealizacji : DateTime.MinValue, DataPrzyjeciaWlaczona ? DataPrzyjecia : DateTime.MinValue, _historia.WartosciSlownikowe, _historia.StawkiVAT, _historia.Kraje, idPozycjiPobraniowych);
			List<long> idsDoSzukaniaParagonow;
			if (list != null && list.Any())
			{
				// The IDs of all found orders are sent in one history query rather than one query
				// per order.
				idsDoSzukaniaParagonow = list.Select((Zlecenie x) => (long)x.ID).ToList();
				List<RekordHistorii> rekordyHistoryczne = _historia.GetRekordyHistoryczne(idsDoSzukaniaParagonow, Zrodlo.Zlecenie, "");
				if (rekordyHistoryczne.Any())
				{
					for (int i = 0; i < list.Count; i++)
					{
						// Picks, among records whose IdPms equals the order ID as text, the one
						// with the newest DataEksportu; for ID 42 with records exported on two
						// days, the later one wins, and with no match null is passed to
						// SetNadanie.
						RekordHistorii val = (from h in rekordyHistoryczne.Where((RekordHistorii h) => h.IdPms == list[i].ID.ToString()).ToList()
							orderby h.DataEksportu descending
							select h).FirstOrDefault();
						list[i].SetNadanie(val);
					}
				}
			}
			// Replacing the collection, rather than clearing and refilling it, fires the Zlecenia
			// notices and the commands tied to them.
			Zlecenia = new ObservableCollection<Zlecenie>(list);
		}

		public ICommand DodajZlecenie => new RelayCommand(DodajZlecenieExecute, CanDodajZlecenieExecute);

		public bool CanDodajZlecenieExecute()
		{
			return CzyJestPolaczenieZHistoria;
		}

		/// <summary>
		/// Opens the order dialog for a new manual order and stores it, reopening the dialog when
		/// storing fails.
		/// </summary>
		public void DodajZlecenieExecute()
		{
			// The permission check runs before any dialog or data is built.
			KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.ZleceniaDodanieNowegoZlecenia);
			ZleceniePelne zlecenie = new ZleceniePelne();
			// Index 0 is the empty search entry that the constructor inserts, so a new order
			// starts with that value as its type.
			zlecenie.Rodzaj = RodzajeZleceniaDoWyszukiwania[0];
			zlecenie.Audyt = new DaneAudytowe(1L);
			// Takes the first value of the priority dictionary, or null when that dictionary is
			// empty.
			zlecenie.Priorytet = ((IEnumerable<WartoscSlownika>)_historia.WartosciSlownikowe).Where((WartoscSlownika w) => w.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajPriorytetu).FirstOrDefault();
			zlecenie.Zrodlo = Zrodlo.Reczny;
			// Acceptance and expected realisation dates both default to today at midnight.
			zlecenie.DataPrzyjecia = DateTime.Today;
			zlecenie.DataSpodziewanejRealizacji = DateTime.Today;
			bool czyDodanoZlecenie = false;
			// Loop exit rules: cancel leaves at once, a successful insert leaves, and an exception
			// from DodajZlecenie leaves the flag false so the dialog reopens on the same object
			// with the user's input kept.
			do
			{
				// For editing, every dictionary, VAT and country list passed in keeps only entries
				// whose Audyt.CzyAktywny is true.
				ZlecenieViewModel zlecenieViewModel = new ZlecenieViewModel(zlecenie, czyPodlad: false, _historia, _historia.WartosciSlownikowe.Where((WartoscSlownika x) => x.Audyt.CzyAktywny && x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajZlecenia).ToList(), _historia.WartosciSlownikowe.Where((WartoscSlownika x) => x.Audyt.CzyAktywny && x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajPlatnosci).ToList(), _historia.WartosciSlownikowe.Where((WartoscSlownika x) => x.Audyt.CzyAktywny && x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajStatusuZlecenia).ToList(), _historia.WartosciSlownikowe.Where((WartoscSlownika x) => x.Audyt.CzyAktywny && x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajUwagi).ToList(), _historia.StawkiVAT.Where((StawkaPodatku x) => x.Audyt.CzyAktywny).ToList(), _historia.WartosciSlownikowe.Where((WartoscSlownika x) => x.Audyt.CzyAktywny).ToList(), _historia.Kraje.Where((Kraj x) => x.Audyt.CzyAktywny).ToList(), _historia.WartosciSlownikowe.Where((WartoscSlownika x) => x.Audyt.CzyAktywny && x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajPriorytetu).ToList(), Filtry);
				new ZlecenieView(zlecenieViewModel).ShowDialog();
				if (zlecenieViewModel.CzyZapisane)
				{
					try
					{
						// The ID returned by the store is written back so the full order can be
						// reloaded by ID just below.
						zlecenie.ID = _historiaZlecenia.DodajZlecenie(zlecenie);
						czyDodanoZlecenie = true;
					}
					catch (Exception ex)
					{
						new BladViev(new BladVievModel(ex, "Wystąpił błąd podczas dodawania zlecenia")).ShowDialog();
					}
					// Notification runs in its own try block, so a notification failure is logged
					// and shown without affecting the add loop's flag.
					try
					{
						List<int> idPozycjiPobraniowych = _ustZlecenia.PozycjePobraniowe.Select((WartoscSlownika x) => x.ID).ToList();
						// Reloads the saved order in full so the notification is built from stored
						// data, sent with the logged-in user's ID.
						ZleceniePelne zapisaneZlecenie = _historiaZlecenia.PobierzZleceniePelne(zlecenie.ID, _historia.WartosciSlownikowe, _historia.StawkiVAT, _historia.Kraje, idPozycjiPobraniowych);
						_powiadomienia.DodajNoweDlaListu(AkcjaWywolaniaPowiadomienia.DodanieZlecenia, (IDaneDoPowiadomien)zapisaneZlecenie, AdminPrefs.Instance.GetIdZalogowanego());
					}
					catch (Exception exPowiadomienia)
					{
						Loger.Instance.ZalogujBlad(exPowiadomienia);
						new BladViev(new BladVievModel(exPowiadomienia, "Przy dodawaniu powiadomienia dla dokumentu " + zlecenie.NumerPelny + " - " + zlecenie.NumerZewnetrzny + " wystąpił błąd")).ShowDialog();
					}
				}
				else
				{
					czyDodanoZlecenie = true;
				}
			}
			while (!czyDodanoZlecenie);
		}

		public ICommand DrukujZlecenie => new RelayCommand(DrukujZlecenieExecute, CanDrukujZlecenieExecute);

		public bool CanDrukujZlecenieExecute()
		{
			return WybraneZlecenie != null;
		}

		/// <summary>
		/// Loads the selected order in full and opens the print dialog for its report; the dialog
		/// result is not used.
		/// </summary>
		public void DrukujZlecenieExecute()
		{
			List<int> idPozycjiPobraniowych = _ustZlecenia.PozycjePobraniowe.Select((WartoscSlownika x) => x.ID).ToList();
			ZleceniePelne zlecenie = _historiaZlecenia.PobierzZleceniePelne(WybraneZlecenie.ID, _historia.WartosciSlownikowe, _historia.StawkiVAT, _historia.Kraje, idPozycjiPobraniowych);
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			// The report receives the executing assembly's name and version as text, in the form
			// "Name vX.Y.Z.W".
			ReportPrintTool wydruk = new ReportPrintTool((IReport)new ZlecenieRaport(zlecenie, executingAssembly.GetName().Name + " v" + executingAssembly.GetName().Version), false);
			wydruk.PrintDialog();
		}

		public ICommand DrukujZbiorczoZlecenia => new RelayCommand(DrukujZbiorczoZleceniaExecute, CanDrukujZbiorczoZleceniaExecute);

		/// <summary>
		/// Always enabled; an empty selection is handled inside the execute method with a message.
		/// </summary>
		public bool CanDrukujZbiorczoZleceniaExecute()
		{
			return true;
		}

		/// <summary>
		/// Prints every ticked order: the user confirms the print dialog once for the first report
		/// and the rest are sent straight to the printer.
		/// </summary>
		public void DrukujZbiorczoZleceniaExecute()
		{
			// Works on the orders whose Zaznaczony flag is set, not on WybraneZlecenie.
			List<Zlecenie> list = Enumerable.ToList(Enumerable.Where(Zlecenia, (Zlecenie x) => x.Zaznaczony));
			if (list != null && list.Any())
			{
				List<ZlecenieRaport> raporty = new List<ZlecenieRaport>();
				List<int> idPozycjiPobraniowych = _ustZlecenia.PozycjePobraniowe.Select((WartoscSlownika x) => x.ID).ToList();
				foreach (Zlecenie zlecenie in list)
				{
					ZleceniePelne zleceniePelne = _historiaZlecenia.PobierzZleceniePelne(zlecenie.ID, _historia.WartosciSlownikowe, _historia.StawkiVAT, _historia.Kraje, idPozycjiPobraniowych);
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					ZlecenieRaport item = new ZlecenieRaport(zleceniePelne, executingAssembly.GetName().Name + " v" + executingAssembly.GetName().Version);
					raporty.Add(item);
				}
				// The first report is taken out of the list so only the remaining ones go through
				// the silent print loop below; with three ticked orders, one gets the dialog and
				// two print directly.
				ZlecenieRaport report = Enumerable.FirstOrDefault(raporty);
				raporty.Remove(report);
				ReportPrintTool pierwszyWydruk = new ReportPrintTool((IReport)report, false);
				// This handler records the settings chosen in the first dialog into prnSettings
				// for reuse by the others.
				pierwszyWydruk.PrintingSystem.StartPrint += new PrintDocumentEventHandler(PrintingSystem_StartPrint);
				foreach (ZlecenieRaport raport in raporty)
				{
					new ReportPrintTool((IReport)raport, false).PrintingSystem.StartPrint += new PrintDocumentEventHandler(reportsStartPrintEventHandler);
				}
				bool? wynikDialogu = pierwszyWydruk.PrintDialog();
				bool? potwierdzono = wynikDialogu;
				// The batch prints only when the dialog returned true; false or null skip the
				// remaining reports.
				if (potwierdzono.GetValueOrDefault() == true && potwierdzono.HasValue)
				{
					foreach (ZlecenieRaport raport in raporty)
					{
						// Each remaining report gets a new print tool whose StartPrint handler
						// applies the captured settings before Print sends it.
						ReportPrintTool wydruk = new ReportPrintTool((IReport)raport, false);
						wydruk.PrintingSystem.StartPrint += new PrintDocumentEventHandler(reportsStartPrintEventHandler);
						wydruk.Print();
					}
				}
			}
			else
			{
				DevExpress.Xpf.Core.DXMessageBox.Show("Najpierw zaznacz zlecenia do wydruku.", "Wyduk zleceń", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
		}

		/// <summary>
		/// Stores the PrinterSettings of the document started from the dialog, so the settings
		/// object the user configured becomes the batch default.
		/// </summary>
		private void PrintingSystem_StartPrint(object sender, PrintDocumentEventArgs e)
		{
			prnSettings = e.PrintDocument.PrinterSettings;
		}

		/// <summary>
		/// Replaces the document's printer settings with the captured ones but keeps the document's
		/// own ToPage, read before the swap and written back after it.
		/// </summary>
		private void reportsStartPrintEventHandler(object sender, PrintDocumentEventArgs e)
		{
			int toPage = e.PrintDocument.PrinterSettings.ToPage;
			e.PrintDocument.PrinterSettings = prnSettings;
			e.PrintDocument.PrinterSettings.ToPage = toPage;
		}

		public ICommand PodgladZlecenia => new RelayCommand(PodgladZleceniaExecute, CanPodgladZleceniaExecute);

		public bool CanPodgladZleceniaExecute()
		{
			return CzyJestPolaczenieZHistoria && WybraneZlecenie != null;
		}

		/// <summary>
		/// Opens the order dialog read-only for the selected order, loaded in full from the store.
		/// </summary>
		public void PodgladZleceniaExecute()
		{
			List<int> idPozycjiPobraniowych = _ustZlecenia.PozycjePobraniowe.Select((WartoscSlownika x) => x.ID).ToList();
			// Unlike add and edit, these lists are not filtered by Audyt.CzyAktywny, so inactive
			// dictionary values, VAT rates and countries are passed too.
			new ZlecenieView(new ZlecenieViewModel(_historiaZlecenia.PobierzZleceniePelne(WybraneZlecenie.ID, _historia.WartosciSlownikowe, _historia.StawkiVAT, _historia.Kraje, idPozycjiPobraniowych), czyPodlad: true, _historia, _historia.WartosciSlownikowe.Where((WartoscSlownika x) => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajZlecenia).ToList(), _historia.WartosciSlownikowe.Where((WartoscSlownika x) => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajPlatnosci).ToList(), _historia.WartosciSlownikowe.Where((WartoscSlownika x) => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajStatusuZlecenia).ToList(), _historia.WartosciSlownikowe.Where((WartoscSlownika x) => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajUwagi).ToList(), _historia.StawkiVAT, _historia.WartosciSlownikowe, _historia.Kraje, _historia.WartosciSlownikowe.Where((WartoscSlownika x) => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajPriorytetu).ToList(), Filtry)).ShowDialog();
		}

		public ICommand EdycjaZlecenia => new RelayCommand(EdycjaZleceniaExecute, CanEdycjaZleceniaExecute);

		public bool CanEdycjaZleceniaExecute()
		{
			return CzyJestPolaczenieZHistoria && WybraneZlecenie != null;
		}

		/// <summary>
		/// Loads the selected order, lets the user edit it, and writes it back only if the dialog
		/// reports it was saved.
		/// </summary>
		public void EdycjaZleceniaExecute()
		{
			KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.ZleceniaEdycjaZamowienia);
			List<int> idPozycjiPobraniowych = _ustZlecenia.PozycjePobraniowe.Select((WartoscSlownika x) => x.ID).ToList();
			ZleceniePelne zlecenie = _historiaZlecenia.PobierzZleceniePelne(WybraneZlecenie.ID, _historia.WartosciSlownikowe, _historia.StawkiVAT, _historia.Kraje, idPozycjiPobraniowych);
			ZlecenieViewModel zlecenieViewModel = new ZlecenieViewModel(zlecenie, czyPodlad: false, _historia, _historia.WartosciSlownikowe.Where((WartoscSlownika x) => x.Audyt.CzyAktywny && x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajZlecenia).ToList(), _historia.WartosciSlownikowe.Where((WartoscSlownika x) => x.Audyt.CzyAktywny && x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajPlatnosci).ToList(), _historia.WartosciSlownikowe.Where((WartoscSlownika x) => x.Audyt.CzyAktywny && x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajStatusuZlecenia).ToList(), _historia.WartosciSlownikowe.Where((WartoscSlownika x) => x.Audyt.CzyAktywny && x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajUwagi).ToList(), _historia.StawkiVAT.Where((StawkaPodatku x) => x.Audyt.CzyAktywny).ToList(), _historia.WartosciSlownikowe.Where((WartoscSlownika x) => x.Audyt.CzyAktywny).ToList(), _historia.Kraje.Where((Kraj x) => x.Audyt.CzyAktywny).ToList(), _historia.WartosciSlownikowe.Where((WartoscSlownika x) => x.Audyt.CzyAktywny && x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajPriorytetu).ToList(), Filtry);
			new ZlecenieView(zlecenieViewModel).ShowDialog();
			if (zlecenieViewModel.CzyZapisane)
			{
				// The edited full object goes to the store; the row in Zlecenia is not reloaded in
				// this method.
				_historiaZlecenia.AktualizujZlecenie(zlecenie);
			}
		}

		public ICommand UsunZlecenie => new RelayCommand(UsunZlecenieExecute, CanUsunZlecenieExecute);

		public bool CanUsunZlecenieExecute()
		{
			return CzyJestPolaczenieZHistoria && WybraneZlecenie != null;
		}

		public void UsunZlecenieExecute()
		{
			KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.ZleceniaUsuwanieZamowienia);
			// The order of the && matters: deletion runs only after the user answers Yes, and the
			// row is removed from the list only when UsunZlecenie returns true.
			if (MessageBoxResult.Yes == DevExpress.Xpf.Core.DXMessageBox.Show("Czy na pewno usunąć zlecenie " + WybraneZlecenie.NumerPelny + "?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question) && _historiaZlecenia.UsunZlecenie(WybraneZlecenie.ID, DateTime.Now, 1))
			{
				Zlecenia.Remove(WybraneZlecenie);
			}
		}

		public ICommand OtworzUstawienia => new RelayCommand(OtworzUstawieniaExecute, CanOtworzUstawieniaExecute);

		public bool CanOtworzUstawieniaExecute()
		{
			return true;
		}

		/// <summary>
		/// Opens the order settings dialog with a copy of the payment filter list, then rereads the
		/// settings so new collection-payment positions apply to the next search or load.
		/// </summary>
		public void OtworzUstawieniaExecute()
		{
			new UstawieniaZlecenView(Enumerable.ToList(RodzajePlatnosciDoWyszukiwania)).ShowDialog();
			_ustZlecenia = UstawieniaZlecen.Odczytaj();
		}

		public ICommand UstawieniaInpostKurier => new RelayCommand(UstawieniaInpostKurierExecute, CanUstawieniaInpostKurierExecute);

		public bool CanUstawieniaInpostKurierExecute()
		{
			return true;
		}

		public void UstawieniaInpostKurierExecute()
		{
			new ZlecenieDoInPostKurierUstawieniaView().ShowDialog();
		}

		public ICommand EksportWybranego => new RelayCommand<object>(EksportWybranegoExecute, CanEksportWybranegoExecute);

		public bool CanEksportWybranegoExecute(object parametr)
		{
			return CzyJestPolaczenieZHistoria && WybraneZlecenie != null;
		}

		/// <summary>
		/// The command parameter is expected to be a string naming an export method, or null; this
		/// variant exports without edit, the next with edit.
		/// </summary>
		public void EksportWybranegoExecute(object parametr)
		{
			Eksportuj(WybraneZlecenie, (string)parametr, czyEdycja: false);
		}

		public ICommand EksportWybranegoEdycja => new RelayCommand<object>(EksportWybranegoEdycjaExecute, CanEksportWybranegoEdycjaExecute);

		public bool CanEksportWybranegoEdycjaExecute(object parametr)
		{
			return CzyJestPolaczenieZHistoria && WybraneZlecenie != null;
		}

		public void EksportWybranegoEdycjaExecute(object parametr)
		{
			Eksportuj(WybraneZlecenie, (string)parametr, czyEdycja: true);
		}

		/// <summary>
		/// Resolves which export method to use for one order and hands the full order to the
		/// list-based Eksportuj.
		/// </summary>
		private void Eksportuj(Zlecenie wybraneZlecenie, string parametr, bool czyEdycja)
		{
			List<int> idPozycjiPobraniowych = _ustZlecenia.PozycjePobraniowe.Select((WartoscSlownika x) => x.ID).ToList();
			ZleceniePelne zlecenie = _historiaZlecenia.PobierzZleceniePelne(WybraneZlecenie.ID, _historia.WartosciSlownikowe, _historia.StawkiVAT, _historia.Kraje, idPozycjiPobraniowych);
			MetodaEksportuEnum metoda = MetodaEksportuEnum.Brak;
			// A parameter naming a MetodaEksportuEnum member goes straight to export; anything
			// else falls back to the mode set in Filtry.
			if (Enum.TryParse<MetodaEksportuEnum>((parametr).ToString(), out metoda))
			{
				Eksportuj(metoda, zlecenie, czyEdycja);
				return;
			}
			metoda = WyznaczenieMetodyEksportu("Wybierz metodę eksportu dokumentu " + zlecenie.NumerPelny);
			if (metoda != MetodaEksportuEnum.Brak)
			{
				Eksportuj(metoda, zlecenie, czyEdycja);
				return;
			}
			// Reached when neither the parameter nor the fallback produced a method, for example
			// when the choice dialog was closed without a selection.
			throw new KomunikatException("Eksport zatrzymany - nie wybrano metody eksportu");
		}

		public ICommand KonfiguracjaMetod => new RelayCommand(KonfiguracjaMetodExecute, CanKonfiguracjaMetodExecute);

		public bool CanKonfiguracjaMetodExecute()
		{
			return true;
		}

		/// <summary>
		/// Opens the method configuration dialog on a fresh copy read from the settings file; only
		/// a saved result is written back to the file.
		/// </summary>
		public void KonfiguracjaMetodExecute()
		{
			KonfiguracjaMetod konfiguracjaMetod = new DorvaTor.Model.USTAWIENIA.UstawieniaZPliku(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia)).ZPliku<DorvaTor.Model.COMON.KonfiguracjaMetod>(DorvaTor.Model.COMON.KonfiguracjaMetod.NAZWA_PLIKU);
			List<MetodaEksportu> dostepneMetody = MetodyEksportu.Instance.GetDostepneMetody(Zrodlo.Zlecenie);
			// The configuration is passed by ref, so the dialog's view model can replace the
			// instance that is later written and kept.
			KonfiguracjaMetodViewModel konfiguracjaMetodViewModel = new KonfiguracjaMetodViewModel(Zrodlo.Zlecenie, dostepneMetody, _historia, AdminPrefs.Instance.GetIdProfilu(), ref konfiguracjaMetod);
			new KonfiguracjaMetodView(konfiguracjaMetodViewModel).ShowDialog();
			if (konfiguracjaMetodViewModel.CzyZapisany)
			{
				new DorvaTor.Model.USTAWIENIA.UstawieniaZPliku(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia)).DoPliku(konfiguracjaMetod);
				_konfiguracjaMetod = konfiguracjaMetod;
				// Refreshes the export list and context menu from the file just written, so the
				// list shows the new configuration.
				OdswiezenieMetod();
			}
		}

		public ICommand PrzygotujListyZbiorczo => new RelayCommand(PrzygotujListyZbiorczoExecute, CanPrzygotujListyZbiorczoExecute);

		public bool CanPrzygotujListyZbiorczoExecute()
		{
			return CzyJestPolaczenieZHistoria;
		}

		/// <summary>
		/// Exports every ticked order: each is loaded in full first, then one method is chosen for
		/// all of them.
		/// </summary>
		public void PrzygotujListyZbiorczoExecute()
		{
			List<Zlecenie> list = Enumerable.ToList(Enumerable.Where(Zlecenia, (Zlecenie x) => x.Zaznaczony));
			if (list != null && list.Any())
			{
				List<ZleceniePelne> zleceniaPelne = new List<ZleceniePelne>();
				List<int> idPozycjiPobraniowych = _ustZlecenia.PozycjePobraniowe.Select((WartoscSlownika x) => x.ID).ToList();
				foreach (Zlecenie item in list)
				{
					ZleceniePelne zleceniePelne = _historiaZlecenia.PobierzZleceniePelne(item.ID, _historia.WartosciSlownikowe, _historia.StawkiVAT, _historia.Kraje, idPozycjiPobraniowych);
					zleceniaPelne.Add(zleceniePelne);
				}
				// The prompt text includes the count, for example "Wybierz metodę eksportu dla 3
				// pozycji:" for three ticked orders.
				MetodaEksportuEnum metoda = WyznaczenieMetodyEksportu($"Wybierz metodę eksportu dla {list.Count} pozycji:");
				Eksportuj(metoda, zleceniaPelne, zEdycja: false);
			}
			else
			{
				DevExpress.Xpf.Core.DXMessageBox.Show("Wybierz najpierw pozycje aby uruchomić eksport.", "Eksport zbiorczy", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
		}

		/// <summary>
		/// Wraps a single order in a one-element list so both paths share the same checks.
		/// </summary>
		private void Eksportuj(MetodaEksportuEnum metoda, ZleceniePelne zlecenie, bool zEdycja)
		{
			Eksportuj(metoda, new List<ZleceniePelne> { zlecenie }, zEdycja);
		}

		/// <summary>
		/// Checks the export permission, then enforces the demo limit on packages prepared in one
		/// day.
		/// </summary>
		private void Eksportuj(MetodaEksportuEnum metoda, List<ZleceniePelne> zlecenie, bool zEdycja)
		{
			KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.ZleceniaPrzygotowanieListu);
			// In the simple-order demo mode, a fifth or later package on the same day is refused:
			// with 5 already counted, 5 >= 5 and the exception is thrown.
			if (AdminPrefs.Instance.CzyTrybDemoProsteZlecenia && _historia.PoliczDzisiejszePaczki() >= 5)
			{
				throw new KomunikatException("W wersji demo można przygotować tylko 5 paczek jednego dnia");
			}
		}

		/// <summary>
		/// Returns the export method for the mode chosen in Filtry, or Brak when there is none; the
		/// text is shown only in the choice dialog.
		/// </summary>
		private MetodaEksportuEnum WyznaczenieMetodyEksportu(string wiadomosc)
		{
			switch (Filtry.ZlecenieWybranyRodzajUruchomienia)
			{
			// Any mode value not listed below yields Brak, which callers treat as "no method
			// chosen".
			default:
				return MetodaEksportuEnum.Brak;
			case RodzajUruchomieniaEksportu.WyborZListy:
				// List mode uses the method already selected in the filters, or Brak when none is
				// selected.
				return Filtry.ZlecenieWybranaMetodaEksportu?.Metoda ?? MetodaEksportuEnum.Brak;
			case RodzajUruchomieniaEksportu.WyborPrzyEksporcie:
			{
				// Offers only the methods enabled for the list; closing without a choice leaves
				// WybranaMetodaEksportu null and returns Brak.
				WybierzMetodeEksportuViewModel wybierzMetodeEksportuViewModel = new WybierzMetodeEksportuViewModel(Enumerable.ToList(DostepneMetodyEksportu), wiadomosc);
				new WybierzMetodeEksportuView(wybierzMetodeEksportuViewModel).ShowDialog();
				if (wybierzMetodeEksportuViewModel.WybranaMetodaEksportu != null)
				{
					return wybierzMetodeEksportuViewModel.WybranaMetodaEksportu.Metoda;
				}
				return MetodaEksportuEnum.Brak;
			}
			case RodzajUruchomieniaEksportu.ZewnetrznePrzezWS:
				throw new InvalidOperationException("Brak obłsugi sterowania eksportem w tym module");
			}
		}

		/// <summary>
		/// The handler is copied to a local first, so a subscriber detaching between the null check
		/// and the call cannot cause a NullReferenceException.
		/// </summary>
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, eventArgs);
			}
		}
	}
}
