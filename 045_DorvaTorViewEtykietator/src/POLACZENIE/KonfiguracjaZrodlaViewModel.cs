/*
 * Lets the user edit one label data-source configuration that is read from the settings store when
 * the object is built and written back to the same store in PrzedZapisem. Each command either
 * opens a dialog on a separate view model or runs a test query. A dialog's result is copied into
 * Ustawienia only when its CzyZapisany flag is true after it closes. The test commands put the
 * query result into WyswietloneRekordy. The mapping commands run a query first, only to collect
 * its column names for the mapping editor. Changing Ustawienia, IdentyfikatorObiektu or
 * NumerReferencyjny raises change notifications for the command properties that depend on them, so
 * bindings fetch a fresh RelayCommand.
 */
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.ZRODLA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.POLACZENIA;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.Etykietator.POLACZENIE
{
	public class KonfiguracjaZrodlaViewModel : UstawieniaViewModelBase
	{
		/// <summary>
		/// Settings store used twice: once by KonfiguracjaZrodlaFactory.Odczytaj in the constructor
		/// and once by Zapisz in PrzedZapisem.
		/// </summary>
		private readonly IBazaUstawien _bazaUstawien;

		private readonly IWindowService _windowService;

		private readonly IMessageBoxService _messageService;

		/// <summary>
		/// The configuration being edited. Every command reads it and most of them change its
		/// members in place.
		/// </summary>
		private KonfiguracjaZrodla ustawienia;

		private DateTime dataOd;

		private DateTime dataDo;

		private string idObiektu;

		private string numerObiektu;

		private string numerReferencji;

		private ObservableCollection<RodzajSerwera> dostepneRodzajeSerwera;

		/// <summary>
		/// Result of the most recent test query. It can be null, because DlaTabeli can return null,
		/// as the null checks in the mapping commands show.
		/// </summary>
		private DataTable wyswietloneRekordy;

		private DataRow wybranyRekord;

		/// <summary>
		/// Sets only the server list and the date range. The services, the settings store and
		/// Ustawienia stay unset.
		/// </summary>
		public KonfiguracjaZrodlaViewModel()
		{
			Inicjalizacja();
		}

		public KonfiguracjaZrodlaViewModel(IBazaUstawien bazaUstawien, IWindowService windowService, IMessageBoxService messageService)
		{
			// Each dependency is checked before the configuration is read, so a null argument
			// throws before Odczytaj is called.
			_bazaUstawien = (bazaUstawien ?? throw new ArgumentNullException("bazaUstawien"));
			_windowService = (windowService ?? throw new ArgumentNullException("windowService"));
			_messageService = (messageService ?? throw new ArgumentNullException("messageService"));
			Ustawienia = KonfiguracjaZrodlaFactory.Odczytaj(_bazaUstawien);
			Inicjalizacja();

			// Set after Inicjalizacja. idObiektu starts as null, which differs ordinally from "0",
			// so this assignment also raises the notifications for the id-dependent commands. "0"
			// is the id the test queries use until the user changes it.
			IdentyfikatorObiektu = "0";
		}

		private void Inicjalizacja()
		{
			// Exactly the four kinds that KonfigurujPolaczenieExecute handles. Any other value
			// reaching that switch throws.
			DostepneRodzajeSerwera = new ObservableCollection<RodzajSerwera> { RodzajSerwera.Firebird, RodzajSerwera.MsSql, RodzajSerwera.MySql, RodzajSerwera.Oracle };
			// DateTime.Today is midnight, so the default range runs from midnight five days ago to
			// midnight today.
			DataOd = DateTime.Today.AddDays(-5.0);
			DataDo = DateTime.Today;
		}

		public KonfiguracjaZrodla Ustawienia
		{
			get
			{
				return ustawienia;
			}
			set
			{
				// The static Equals uses reference equality unless KonfiguracjaZrodla overrides
				// it. Assigning the instance already held raises no notifications.
				if (!Equals(ustawienia, value))
				{
					ustawienia = value;
					// Command properties build a new RelayCommand on each get. Notifying them
					// makes bound controls pick up a new command and re-query its can-execute
					// check against the new configuration.
					Powiadom("KonfigurujPolaczenie");
                    Powiadom("TestZapytaniaReferencja");
					Powiadom("TestZapytaniaCmd");
					Powiadom("TestZapytaniaLista");
					Powiadom("TestZapytaniaPodpaczki");
					Powiadom("TestZapytaniaTowary");
					Powiadom("KonfigurujDaneOdbiorcy");
					Powiadom("KonfiguracjaMapowaniaPaczek");
					Powiadom("KonfiguracjaMapowaniaTowarow");
					Powiadom("KonfigurujTransakcjePozytywne");
					Powiadom("KonfigurujTransakcjeNegatywne");
					Powiadom("KonfigurujTransakcjeStatusow");
					Powiadom("Ustawienia");
				}
			}
		}

		public DateTime DataOd
		{
			get
			{
				return dataOd;
			}
			set
			{
				if (!DateTime.Equals(dataOd, value))
				{
					dataOd = value;
					Powiadom("DataOd");
				}
			}
		}

		public DateTime DataDo
		{
			get
			{
				return dataDo;
			}
			set
			{
				if (!DateTime.Equals(dataDo, value))
				{
					dataDo = value;
					Powiadom("DataDo");
				}
			}
		}

		public string IdentyfikatorObiektu
		{
			get
			{
				return idObiektu;
			}
			set
			{
				// Ordinal comparison, so null and "" count as different values and each change
				// between them notifies.
				if (!string.Equals(idObiektu, value, StringComparison.Ordinal))
				{
					idObiektu = value;
					// Only commands that pass IdentyfikatorObiektu to a query are refreshed here.
					// The reference test uses NumerReferencyjny instead and is refreshed by that
					// setter.
					Powiadom("TestZapytaniaCmd");
					Powiadom("TestZapytaniaLista");
					Powiadom("TestZapytaniaPodpaczki");
					Powiadom("TestZapytaniaTowary");
					Powiadom("KonfigurujDaneOdbiorcy");
					Powiadom("KonfiguracjaMapowaniaPaczek");
					Powiadom("KonfiguracjaMapowaniaTowarow");
					Powiadom("IdentyfikatorObiektu");
				}
			}
		}

		public string NumerObiektu
		{
			get
			{
				return numerObiektu;
			}
			// No command shown here reads this value, so its setter notifies only itself.
			set
			{
				if (!string.Equals(numerObiektu, value, StringComparison.Ordinal))
				{
					numerObiektu = value;
					Powiadom("NumerObiektu");
				}
			}
		}
        public string NumerReferencyjny
        {
            get
            {
                return numerReferencji;
            }
            set
            {
                if (!string.Equals(numerReferencji, value, StringComparison.Ordinal))
                {
                    numerReferencji = value;
                    // The reference test query takes this number as its argument, so its command
                    // is refreshed when the number changes.
                    Powiadom("TestZapytaniaReferencja");
                    Powiadom("NumerReferencyjny");
                }
            }
        }

        public ObservableCollection<RodzajSerwera> DostepneRodzajeSerwera
		{
			get
			{
				return dostepneRodzajeSerwera;
			}
			set
			{
				if (!Equals(dostepneRodzajeSerwera, value))
				{
					dostepneRodzajeSerwera = value;
					Powiadom("DostepneRodzajeSerwera");
				}
			}
		}

		public DataTable WyswietloneRekordy
		{
			get
			{
				return wyswietloneRekordy;
			}
			set
			{
				if (!Equals(wyswietloneRekordy, value))
				{
					wyswietloneRekordy = value;
					Powiadom("WyswietloneRekordy");
				}
			}
		}

		public DataRow WybranyRekord
		{
			get
			{
				return wybranyRekord;
			}
			set
			{
				if (!Equals(wybranyRekord, value))
				{
					wybranyRekord = value;
					Powiadom("WybranyRekord");
				}
			}
		}

		/// <summary>
		/// A new command object is built on every read. Execute and can-execute still run against
		/// this instance's current state.
		/// </summary>
		public ICommand KonfigurujPolaczenie => new RelayCommand(KonfigurujPolaczenieExecute, CanKonfigurujPolaczenieExecute);

		public bool CanKonfigurujPolaczenieExecute()
		{
			return true;
		}

		public void KonfigurujPolaczenieExecute()
		{
			// Each branch gives the dialog a copy (Clone or KlonujSerializujac), or a new empty
			// configuration when none is stored. The stored configuration is replaced only if the
			// dialog reports CzyZapisany.
			switch (Ustawienia.Rodzaj)
			{
			case RodzajSerwera.Firebird:
			{
				DorvaTor.ModelSTD.BAZY.FIREBIRD.KonfiguracjaPolaczeniaFirebird konfiguracjaPolaczeniaFirebird = (Ustawienia.KonfiguracjaFirebird != null) ? (DorvaTor.ModelSTD.BAZY.FIREBIRD.KonfiguracjaPolaczeniaFirebird)Ustawienia.KonfiguracjaFirebird.Clone() : new DorvaTor.ModelSTD.BAZY.FIREBIRD.KonfiguracjaPolaczeniaFirebird();
				View.POLACZENIA.KonfiguracjaPolaczeniaFirebirdViewModel konfiguracjaPolaczeniaFirebirdViewModel = new View.POLACZENIA.KonfiguracjaPolaczeniaFirebirdViewModel(konfiguracjaPolaczeniaFirebird);
				View.POLACZENIA.KonfiguracjaPolaczeniaFirebirdView konfiguracjaPolaczeniaFirebirdView = new View.POLACZENIA.KonfiguracjaPolaczeniaFirebirdView(konfiguracjaPolaczeniaFirebirdViewModel);
				// ShowDialog blocks until the window closes, so CzyZapisany is read after the user
				// has finished.
				konfiguracjaPolaczeniaFirebirdView.ShowDialog();
				if (konfiguracjaPolaczeniaFirebirdViewModel.CzyZapisany)
				{
					// Firebird's view model exposes its result as Ustawienia, while the other
					// three expose it as Konfiguracja.
					Ustawienia.KonfiguracjaFirebird = konfiguracjaPolaczeniaFirebirdViewModel.Ustawienia;
				}
				break;
			}
			case RodzajSerwera.MsSql:
			{
				DorvaTor.Model.BAZY.MSSQL.KonfiguracjaPolaczeniaMsSql konfiguracjaPolaczeniaMsSql = (Ustawienia.KonfiguracjaMsSql != null) ? Serializacja.KlonujSerializujac(Ustawienia.KonfiguracjaMsSql) : new DorvaTor.Model.BAZY.MSSQL.KonfiguracjaPolaczeniaMsSql();
				View.POLACZENIA.KonfiguracjaPolaczeniaMsSqlViewModel konfiguracjaPolaczeniaMsSqlViewModel = new View.POLACZENIA.KonfiguracjaPolaczeniaMsSqlViewModel(konfiguracjaPolaczeniaMsSql);
				View.POLACZENIA.KonfiguracjaPolaczeniaMsSqlView konfiguracjaPolaczeniaMsSqlView = new View.POLACZENIA.KonfiguracjaPolaczeniaMsSqlView(konfiguracjaPolaczeniaMsSqlViewModel);
				konfiguracjaPolaczeniaMsSqlView.ShowDialog();
				if (konfiguracjaPolaczeniaMsSqlViewModel.CzyZapisany)
				{
					Ustawienia.KonfiguracjaMsSql = konfiguracjaPolaczeniaMsSqlViewModel.Konfiguracja;
				}
				break;
			}
			case RodzajSerwera.MySql:
			{
				DorvaTor.Model.BAZY.MYSQL.KonfiguracjaPolaczeniaMySql konfiguracjaPolaczeniaMySql = (Ustawienia.KonfiguracjaMySql != null) ? Serializacja.KlonujSerializujac(Ustawienia.KonfiguracjaMySql) : new DorvaTor.Model.BAZY.MYSQL.KonfiguracjaPolaczeniaMySql();
				View.POLACZENIA.KonfiguracjaPolaczeniaMySqlViewModel konfiguracjaPolaczeniaMySqlViewModel = new View.POLACZENIA.KonfiguracjaPolaczeniaMySqlViewModel(konfiguracjaPolaczeniaMySql);
				View.POLACZENIA.KonfiguracjaPolaczeniaMySqlView konfiguracjaPolaczeniaMySqlView = new View.POLACZENIA.KonfiguracjaPolaczeniaMySqlView(konfiguracjaPolaczeniaMySqlViewModel);
				konfiguracjaPolaczeniaMySqlView.ShowDialog();
				if (konfiguracjaPolaczeniaMySqlViewModel.CzyZapisany)
				{
					Ustawienia.KonfiguracjaMySql = konfiguracjaPolaczeniaMySqlViewModel.Konfiguracja;
				}
				break;
			}
			case RodzajSerwera.Oracle:
			{
				DorvaTor.Model.BAZY.ORACLE.KonfiguracjaPolaczeniaOracle konfiguracjaPolaczeniaOracle = (Ustawienia.KonfiguracjaOracle != null) ? Serializacja.KlonujSerializujac(Ustawienia.KonfiguracjaOracle) : new DorvaTor.Model.BAZY.ORACLE.KonfiguracjaPolaczeniaOracle();
				View.POLACZENIA.KonfiguracjaPolaczeniaOracleViewModel konfiguracjaPolaczeniaOracleViewModel = new View.POLACZENIA.KonfiguracjaPolaczeniaOracleViewModel(konfiguracjaPolaczeniaOracle);
				// Oracle goes through the window service instead of building a view directly.
				// CzyZapisany is read as soon as ShowWindow returns.
				_windowService.ShowWindow(konfiguracjaPolaczeniaOracleViewModel, "Konf. Oracle");
				if (konfiguracjaPolaczeniaOracleViewModel.CzyZapisany)
				{
					Ustawienia.KonfiguracjaOracle = konfiguracjaPolaczeniaOracleViewModel.Konfiguracja;
				}
				break;
			}
			default:
				// Reached for any RodzajSerwera value outside the four cases. The message includes
				// the value's name.
				throw new KomunikatException("Nie ma obsługi serera: " + Ustawienia.Rodzaj.ToString());
			}
		}

		public ICommand TestZapytaniaReferencja => new RelayCommand(TestZapytaniaReferencjaExecute, () => true);


        public void TestZapytaniaReferencjaExecute()
        {
            // Uses the by-reference query and NumerReferencyjny rather than the object id, and
            // calls DlaTabeliPoRef.
            WyswietloneRekordy = WykonajZapytanie.DlaTabeliPoRef(Ustawienia.SelectRekordowPoReferencji, NumerReferencyjny, Ustawienia);
        }

        public ICommand TestZapytaniaCmd => new RelayCommand(TestZapytaniaCmdExecute, () => true);

		public void TestZapytaniaCmdExecute()
		{
			// Replaces the grid contents with whatever DlaTabeli returns for the record query and
			// the current object id.
			WyswietloneRekordy = WykonajZapytanie.DlaTabeli(Ustawienia.SelectRekordow, IdentyfikatorObiektu, Ustawienia);
		}

		public ICommand TestZapytaniaLista => new RelayCommand(TestZapytaniaListaExecute, () => true);

		public void TestZapytaniaListaExecute()
		{
			// Same as the record test, but with the summary-list query.
			WyswietloneRekordy = WykonajZapytanie.DlaTabeli(Ustawienia.SelectRekordowNaZestawienie, IdentyfikatorObiektu, Ustawienia);
		}

		public ICommand TestZapytaniaPodpaczki => new RelayCommand(TestZapytaniaPodpaczkiExecute, () => true);

		public void TestZapytaniaPodpaczkiExecute()
		{
			// Same as the record test, but with the sub-package query. The package mapping command
			// also uses this query.
			WyswietloneRekordy = WykonajZapytanie.DlaTabeli(Ustawienia.SelectRekordowPodpaczki, IdentyfikatorObiektu, Ustawienia);
		}

		public ICommand TestZapytaniaTowary => new RelayCommand(TestZapytaniaTowaryExecute, CanTestZapytaniaTowaryExecute);

		public bool CanTestZapytaniaTowaryExecute()
		{
			return true;
		}

		public void TestZapytaniaTowaryExecute()
		{
			// Same as the record test, but with the goods query. The goods mapping command also
			// uses this query.
			WyswietloneRekordy = WykonajZapytanie.DlaTabeli(Ustawienia.SelectRekordowTowarow, IdentyfikatorObiektu, Ustawienia);
		}

		public ICommand KonfigurujDaneOdbiorcy => new RelayCommand(KonfigurujDaneOdbiorcyExecute, CanKonfigurujDaneOdbiorcyExecute);

		public bool CanKonfigurujDaneOdbiorcyExecute()
		{
			// The null-conditional makes this false when Ustawienia is null, as well as when the
			// record query is null or whitespace.
			return !string.IsNullOrWhiteSpace(Ustawienia?.SelectRekordow);
		}

		public void KonfigurujDaneOdbiorcyExecute()
		{
			// Runs the record query only to learn its column names. A null result means the query
			// could not be used, so the user is told and nothing changes.
			DataTable dataTable = WykonajZapytanie.DlaTabeli(Ustawienia.SelectRekordow, IdentyfikatorObiektu, Ustawienia);
			if (dataTable == null)
			{
				_messageService.Show("Sprawdź zapytanie SQL - CMD", "Komunikat", MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return;
			}
			List<string> list = new List<string>();
			foreach (DataColumn column in dataTable.Columns)
			{
				list.Add(column.ColumnName);
			}
			// The editor receives the current recipient mapping, the current parameter mapping and
			// the column names, in that order.
			KonfiguracjaParametrowViewModel konfiguracjaParametrowViewModel = new KonfiguracjaParametrowViewModel(Ustawienia.DaneOdbiorcy, Ustawienia.Parametry, list);
			new KonfiguracjaParametrowView(konfiguracjaParametrowViewModel).ShowDialog();
			if (konfiguracjaParametrowViewModel.CzyZapisany)
			{
				// Both mappings are replaced together, and only after a confirmed save.
				Ustawienia.DaneOdbiorcy = konfiguracjaParametrowViewModel.MapowanieOdbiorcy;
				Ustawienia.Parametry = konfiguracjaParametrowViewModel.MapowanieParametrow;
			}
		}

		public ICommand KonfiguracjaMapowaniaPaczek => new RelayCommand(KonfiguracjaMapowaniaPaczekExecute, () => true);

		public void KonfiguracjaMapowaniaPaczekExecute()
		{
			// Package mappings are built from the sub-package query's columns, not the main record
			// query's.
			DataTable dataTable = WykonajZapytanie.DlaTabeli(Ustawienia.SelectRekordowPodpaczki, IdentyfikatorObiektu, Ustawienia);
			if (dataTable == null)
			{
				_messageService.Show(" zapytanie SQL - PODPACZKI", "Komunikat", MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return;
			}
			List<string> list = new List<string>();
			foreach (DataColumn column in dataTable.Columns)
			{
				list.Add(column.ColumnName);
			}
			// Ustawienia.Paczki is passed as is, even if null. Compare the goods mapping below,
			// which substitutes an empty mapping.
			KonfiguracjaMapowaniaPaczekViewModel konfiguracjaMapowaniaPaczekViewModel = new KonfiguracjaMapowaniaPaczekViewModel(Ustawienia.Paczki, list);
			_windowService.ShowWindow(konfiguracjaMapowaniaPaczekViewModel, "Parametry - Paczki");
			if (konfiguracjaMapowaniaPaczekViewModel.CzyZapisany)
			{
				Ustawienia.Paczki = konfiguracjaMapowaniaPaczekViewModel.Mapowanie;
			}
		}

		public ICommand KonfiguracjaMapowaniaTowarow => new RelayCommand(KonfiguracjaMapowaniaTowarowExecute, () => true);

		public void KonfiguracjaMapowaniaTowarowExecute()
		{
			DataTable dataTable = WykonajZapytanie.DlaTabeli(Ustawienia.SelectRekordowTowarow, IdentyfikatorObiektu, Ustawienia);
			if (dataTable == null)
			{
				_messageService.Show("Najpierw sprawdź zapytanie CMD - TOWARY", "Komunikat", MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return;
			}
			List<string> list = new List<string>();
			foreach (DataColumn column in dataTable.Columns)
			{
				list.Add(column.ColumnName);
			}
			// A missing goods mapping is replaced by a new empty MapowanieParametrowTowarow, so
			// the editor never receives null.
			KonfiguracjaMapowaniaTowarowViewModel konfiguracjaMapowaniaTowarowViewModel = new KonfiguracjaMapowaniaTowarowViewModel(Ustawienia.Towary ?? new MapowanieParametrowTowarow(), list);
			_windowService.ShowWindow(konfiguracjaMapowaniaTowarowViewModel, "Parametry - Towary");
			if (konfiguracjaMapowaniaTowarowViewModel.CzyZapisany)
			{
				// The goods view model names its result Mapowania, while the package one uses
				// Mapowanie.
				Ustawienia.Towary = konfiguracjaMapowaniaTowarowViewModel.Mapowania;
			}
		}

		public ICommand PokazZamiennikiDoTransakcji => new RelayCommand(PokazZamiennikiDoTransakcjiExecute, () => true);

		private void PokazZamiennikiDoTransakcjiExecute()
		{
			// Shows every output-parameter code with its description in a text window titled
			// Zamienniki. This is read-only and changes no settings.
			List<string> kodyZOpisami = KodyParametrowWyjsciowychEtykietatora.GetWszystkieZOpisami();
            WyswietlOknoZTekstem(kodyZOpisami, "Zamienniki");
		}

		public ICommand KonfigurujTransakcjePozytywne => new RelayCommand(KonfigurujTransakcjePozytywneExecute, CanKonfigurujTransakcjePozytywneExecute);

		public bool CanKonfigurujTransakcjePozytywneExecute()
		{
			return true;
		}

		public void KonfigurujTransakcjePozytywneExecute()
		{
			// Positive transactions are those stored in TransakcjePoPrzygotowaniu.
			KonfiguracjaTransakcjiViewModel konfiguracjaTransakcjiViewModel = new KonfiguracjaTransakcjiViewModel(Ustawienia.TransakcjePoPrzygotowaniu);
			new KonfiguracjaTransakcjiView(konfiguracjaTransakcjiViewModel).ShowDialog();
			if (konfiguracjaTransakcjiViewModel.CzyZapisany)
			{
				// ToList stores a new list built from the dialog's displayed transactions, rather
				// than the collection the dialog holds.
				Ustawienia.TransakcjePoPrzygotowaniu = konfiguracjaTransakcjiViewModel.WyswietloneTransakcje.ToList();
			}
		}

		public ICommand KonfigurujTransakcjeNegatywne => new RelayCommand(KonfigurujTransakcjeNegatywneExecute, CanKonfigurujTransakcjeNegatywneExecute);

		public bool CanKonfigurujTransakcjeNegatywneExecute()
		{
			return true;
		}

		public void KonfigurujTransakcjeNegatywneExecute()
		{
			// Negative transactions are those stored in TransakcjePoBledzie. The dialog and save
			// flow match the positive case.
			KonfiguracjaTransakcjiViewModel konfiguracjaTransakcjiViewModel = new KonfiguracjaTransakcjiViewModel(Ustawienia.TransakcjePoBledzie);
			new KonfiguracjaTransakcjiView(konfiguracjaTransakcjiViewModel).ShowDialog();
			if (konfiguracjaTransakcjiViewModel.CzyZapisany)
			{
				Ustawienia.TransakcjePoBledzie = konfiguracjaTransakcjiViewModel.WyswietloneTransakcje.ToList();
			}
		}

		public ICommand KonfigurujTransakcjeStatusow => new RelayCommand(KonfigurujTransakcjeStatusowExecute, () => true);

		public void KonfigurujTransakcjeStatusowExecute()
		{
			// Status transactions use the same dialog type, with TransakcjeStatusow as input and
			// output.
			KonfiguracjaTransakcjiViewModel konfiguracjaTransakcjiViewModel = new KonfiguracjaTransakcjiViewModel(Ustawienia.TransakcjeStatusow);
			new KonfiguracjaTransakcjiView(konfiguracjaTransakcjiViewModel).ShowDialog();
			if (konfiguracjaTransakcjiViewModel.CzyZapisany)
			{
				Ustawienia.TransakcjeStatusow = konfiguracjaTransakcjiViewModel.WyswietloneTransakcje.ToList();
			}
		}

		public override bool PrzedZapisem()
		{
			// Writes Ustawienia, including every change the dialogs made in place, to the store it
			// was read from, and returns Zapisz's result to the base class.
			return KonfiguracjaZrodlaFactory.Zapisz(_bazaUstawien, Ustawienia);
		}
	}
}
