using System;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using System.ComponentModel;

namespace DorvaTor.Model.COMON
{
	/// <summary>
	/// Instances are stored and restored as a whole through Odczytaj and Zapisz. Every property
	/// follows one pattern: compare with the stored value and return without notifying if equal;
	/// otherwise assign the field first, then raise PropertyChanged.
	/// </summary>
	[Serializable]
	public class FiltryAplikacji : INotifyPropertyChanged
	{
		#region pola

		/// <summary>
		/// Odczytaj and Zapisz share this name. Changing it points both at a different file, so
		/// settings stored under the old name are no longer read.
		/// </summary>
		private const string NAZWA_PLIKU = "FiltryAplikacji.xml";
		/// <summary>
		/// Every string filter starts as null, and its getter returns null until a value is set or
		/// loaded. Code reading these filters has to handle null as "nothing stored".
		/// </summary>
		private string _allegroWybranyFiltrDaty = null;
		private string _wfManagerWybranyFiltrDaty = null;
		/// <summary>
		/// This starts at 0 and is compared as a plain int. Nothing here restricts which values are
		/// valid.
		/// </summary>
		private int _wfManagerWybranyFiltrStanu = 0;

		/// <summary>
		/// Filtr tekstu z nazwą dokumentu.
		/// </summary>
		private string _wfManagerWybranyFiltrNazwyDokumentu = null;

		/// <summary>
		/// Wybrana metoda eksportu danych do systemu WF-Mag.
		/// </summary>
		private MetodaEksportu _wfManagerWybranaMetodaEksportu = null;

		/// <summary>
		/// Wybrany rodzaj inicjalizacji eksportowania do WF-Mag.
		/// </summary>
		private RodzajUruchomieniaEksportu _wfManagerWybranyRodzajUruchomienia = RodzajUruchomieniaEksportu.WyborZListy;

		private string _sselLoWybranyRodzajDaty = null;
		private string _sselLoWybranyFiltrDaty = null;
		private string _sselLoWybranyFiltrLiczbyRekordow = null;
		private string _sselLoWybranyFiltrDostawcy = null;
		private string _sselLoWybranyFiltrSposobuDostawy = null;
		/// <summary>
		/// Every RodzajUruchomieniaEksportu field starts at brak. Assigning brak to a fresh
		/// instance is therefore caught by the guard and raises nothing.
		/// </summary>
		private RodzajUruchomieniaEksportu _sselLoWybranyRodzajUruchomienia = RodzajUruchomieniaEksportu.WyborZListy;
		/// <summary>
		/// Every MetodaEksportu field starts as null. A fresh instance returns null for each export
		/// method until one is set or loaded.
		/// </summary>
		private MetodaEksportu _sselLoWybranaMetodaEksportu = null;
		/// <summary>
		/// This is 0 until set. The setter stores any int without checking it as a year.
		/// </summary>
		private int _sselLoNumerPaczkiRok = 0;
		private string _sselLoLwWybranyDostawca = null;
		private string _sselLoLwWybranyFiltrDaty = null;

		/// <summary>
		/// Informacja czy wersja sello jest powyżej lub równe 1.3.3. Jeżeli jest o informacja
		/// będzie przekazana do producenta. Jeżeli nie zostanie ustawiona na true i jest wymagane
		/// aby program wyświetlił odowiedni komunikat.
		/// </summary>
		private bool _sselWyborWersjiSelloWersjaPo133 = false;

		private string _xleNexoWybranyFiltrDaty = null;
		private MetodaEksportu _xleNexoWybranaMetodaEksportu = null;
		private RodzajUruchomieniaEksportu _xleNexoWybranyRodzajUruchomienia = RodzajUruchomieniaEksportu.WyborZListy;
		private string _xleNexoWybranyRodzajDaty = null;
		private string _xleNexoWybranySposobDOstawy = null;
		private string _xleNexoWybranyMagazyn = null;
		/// <summary>
		/// The on/off flag and its interval are separate settings. After construction this flag is
		/// false while the interval below is 300.
		/// </summary>
		private bool _xleNexoAutomatyczneOdswiezanie = false;
		/// <summary>
		/// This field is 0 at declaration; the constructor then raises it to 300 through the
		/// property.
		/// </summary>
		private int _xleNexoAutomatyczneOdswiezanieInterwal = 0;

		private RodzajUruchomieniaEksportu _xleGTWybranyRodzajUruchomienia = RodzajUruchomieniaEksportu.WyborZListy;
		private string _xleGTWybranyFiltrDaty = null;
		private MetodaEksportu _xleGTWybranaMetodaEksportu = null;

		/// <summary>
		/// Informacja czy po zeskanowaniu dodatkowego kodu ma zostać wyświetlone okno edycji dokumentu.
		/// </summary>
		private bool _edycjaPrzySkanachSubiektGt = false;

		/// <summary>
		/// Czy automatyczne odświeżanie potwierdzeń magazynowych (adesowych) w Subiekcie GT.
		/// </summary>
		private bool _xleGtAutomatyczneOdswiezanie = false;

		/// <summary>
		/// Interwał automatycznego odświerzania dokumentów w Subiekcie GT.
		/// </summary>
		private int _xleGtAutomatyczneOdswiezanieInterwal = 0;

		private string _wydaniaFiltrDaty = null;
		private bool _wydaniaAutomatycznePobieranieDokumentow = false;
		/// <summary>
		/// The constructor gives this no default, so it stays 0 until set, unlike the two Subiekt
		/// intervals.
		/// </summary>
		private int _wydaniaInterwalAutomatycznegoPobieraniaDokumentow = 0;

		private string _przyjeciaFiltrDaty = null;
		private bool _przyjeciaAutomatycznePobieraniedokumentow = false;
		/// <summary>
		/// As with the Wydania interval, this is 0 until set and gets no default from the
		/// constructor.
		/// </summary>
		private int _przyjeciaInterwalAutomatycznegoPobieraniaDokumentow = 0;

		private string _skyLogisticWybranyFiltrPobierania = null;
		private string _skyLogisticWybranyFiltrDaty = null;

		private string _czechLogisticFiltrDaty = null;
		private string _czechLogisticFitlrPobierania = null;

		private string _eurohermesWybranyFiltrPobierania = null;
		private string _eurohermesWybranyFiltrDaty = null;

		private string _fedExWybranyFiltrPobierania = null;
		private string _fedExWybranyFiltrDaty = null;

		private string _deltaWybranyFiltrPobierania = null;
		private string _deltaWybranyFiltrDaty = null;

		private RodzajUruchomieniaEksportu _inneZrodloWybranyRodzajUruchomienia = RodzajUruchomieniaEksportu.WyborZListy;
		private MetodaEksportu _inneZrodloWybranaMetodaEksportu = null;

		// Filtry kontrahentów.

		// 2019-11-04: Pierwotne filtry kontrahentów nie pozwalały wyszukać odbiorców bez nazwy (oczekują nazwy firmy lub imienia i nazwiska). Stworzono nowe pola wyszukiwania, które uwzględniają taką możliwość.

		private bool _historiaNazwaOdbiorcy = false;
		private bool _historiaImieOdbiorcy = false;
		private bool _historiaNazwiskoOdbiorcy = false;
		private bool _historiaAdresOdbiorcy = false;
		private bool _historiaEmailOdbiorcy = false;
		private bool _historiaTelefonOdbiorcy = false;
		private bool _historiaKwotaUbezpieczenia = false;
		private bool _historiaKwotaPobrania = false;
		private bool _historiaOpisZawartosci = false;
		/// <summary>
		/// This is an int that defaults to 0. The setter stores any value without checking it.
		/// </summary>
		private int _historiaWybranaDataWyszukiwania = 0;

		/// <summary>
		/// This is 0 until set. The setter stores any int without checking the value.
		/// </summary>
		private int _pocztaIwdUrzadNadania = 0;
		private bool _pocztaCzyTrybIwdWlaczony = false;

		private string _dpdWybranyFiltrPobierania = null;
		private string _dpdWybranyFiltrDaty = null;

		private string _tbaWybranyFiltrPobierania = null;

		private string _inPostWybranyFiltrPobierania = null;
		private string _inPostWybranyFiltrDaty = null;
		private string _inPostShipXWybranyFiltrPobierania = null;
		private string _inPostShipXWybranyFiltrDaty = null;

		private string _jasWybranyFiltrPobierania = null;
		private string _jasWybranyFiltrDaty = null;

		private string _paczkomatyWybranyFiltrPobierania = null;
		private string _paczkomatyWybranyFiltrDaty = null;

		private string _pwrWybranyFiltrPobierania = null;
		private string _pwrWybranyFiltrDaty = null;

		/// <summary>
		/// All three Zlecenie settings are stored independently. A fresh instance has the flag
		/// false, the start mode brak and the export method null.
		/// </summary>
		private bool _zleceniaWlaczoneParametry = false;
		private RodzajUruchomieniaEksportu _zlecenieWybranyRodzajUruchomienia = RodzajUruchomieniaEksportu.WyborZListy;
		private MetodaEksportu _zlecenieWybranaMetodaEksportu = null;

		/// <summary>
		/// This flag is independent of ZleceniaWlaczoneParametry, and changing one never touches
		/// the other.
		/// </summary>
		private bool _listaKontrahentowWlaczoneParametry = false;

		private string _magazynFiltrDaty = null;
		private bool _magazynLaczeniePozycji = false;
		private bool _magazynDekompletacjaProduktow = false;

		private string _xleNexoMagazynFiltrDaty = null;
		private bool _xleNexoMagazynLaczeniePozycji = false;
		private bool _xleNexoMagazynDekompletacjaProduktow = false;

		private string _schenkerWybranyFiltrPobierania = null;
		private string _schenkerWybranyFiltrDaty = null;

		private string _suustWybranyFiltrPobierania = null;
		private string _suustWybranyFiltrDaty = null;

		private string _polkurierWybranyFiltrPobierania = null;
		private string _polkurierWybranyFiltrDaty = null;

		private string _olzaWybranyFiltrPobierania = null;
		private string _olzaWybranyFiltrDaty = null;

		private string _glsWybranyFiltrPobierania = null;
		private string _glsWybranyFiltrDaty = null;
		private string _glsHungaryWybranyFiltrPobierania = null;
		private string _glsHungaryWybranyFiltrDaty = null;
		private string _glsRomaniaWybranyFiltrPobierania = null;
		private string _glsRomaniaWybranyFiltrDaty = null;
		private string _glsSlovakiaWybranyFiltrPobierania = null;
		private string _glsSlovakiaWybranyFiltrDaty = null;

		private string _geisWybranyFiltrPobierania = null;
		private string _geisWybranyFiltrDaty = null;

		private string _rhenusWybranyFiltrPobierania = null;
		private string _rhenusWybranyFiltrDaty = null;

		private string _dhl24WybranyFiltrPobierania = null;
		private string _dhl24WybranyFiltrDaty = null;
		private string _dhlParcelShopWybranyFiltrPobierania = null;
		private string _dhlParcelShopWybranyFiltrDaty = null;

		private string _dsvWybranyFiltrPobierania = null;
		private string _dsvWybranyFiltrDaty = null;

		private string _glsCzWybranyFiltrPobierania = null;
		private string _glsCzWybranyFiltrDaty = null;

		private string _glsDeWybranyFiltrPobierania = null;
		private string _glsDeWybranyFiltrDaty = null;

		private string _pharmalinkWybranyFiltrPobierania = null;
		private string _pharmalinkFiltrDaty = null;

		private string _rabenWybranyFiltrPobierania = null;
		private string _rabenFiltrDaty = null;

		private string _omnisellWybranyFiltrPobierania = null;
		private string _omnisellWybranyFiltrDaty = null;

		private string _patronServiceWybranyFiltrPobierania = null;
		private string _patronServiceWybranyFiltrDaty = null;

		private string _pekaesWybranyFiltrPobierania = null;
		private string _pekaesWybranyFiltrDaty = null;

		private string _postIntWybranyFiltrPobierania = null;
		private string _postIntWybranyFiltrDaty = null;

		private string _swiatPrzesylekWybranyFiltrPobierania = null;
		private string _swiatPrzesylekWybranyFiltrDaty = null;

		private string _upsWybranyFiltrPobierania = null;
		private string _upsWybranyFiltrDaty = null;

		private string _wzaWybranyFiltrPobierania = null;
		private string _wzaWybranyFiltrDaty = null;

		private string _packetaFiltrDaty = null;
		private string _packetaFiltrPobierania = null;

		private string _apaczkaWybranyFiltrPobierania = null;
		private string _apaczkaWybranyFiltrDaty = null;

		private string _innyPrzewoznikWybranyFiltrPobierania = null;
		private string _innyPrzewoznikWybranyFiltrDaty = null;
		#endregion

		#region konstruktor

		/// <summary>
		/// Konstruktor ustawiający domyślne interwały automatycznego odświeżania.
		/// </summary>
		public FiltryAplikacji()
			{
			// This is assigned through the property rather than the field, so the equality guard
			// sees 0 against 300 and raises PropertyChanged. No handler can be attached inside the
			// constructor, so that notification has no listeners. Only the two Subiekt intervals
			// get this default.
			SubiektNexoAutomatyczneOdswiezanieInterwal = 300;
			// Both Subiekt refresh intervals start at 300 while their on/off flags stay false. A
			// fresh instance therefore has an interval ready but refreshing switched off.
			SubiektGtAutomatyczneOdswiezanieInterwal = 300;
			}

		#endregion

		#region właściwości

		/// <summary>
		/// Allegro - wybrany filtr daty zamówienia.
		/// </summary>
		public string AllegroWybranyFiltrDaty
			{
			get { return _allegroWybranyFiltrDaty; }
			set
				{
				// string.Equals compares ordinally and case-sensitively, and treats two nulls as
				// equal. Null and an empty string differ, so switching between them still assigns
				// and notifies. The early return keeps repeated assignments of the same value,
				// such as a two-way binding writing back what it read, from raising further
				// notifications.
				if ( string.Equals( _allegroWybranyFiltrDaty, value ) )
					{
					// Returning here also skips the assignment. An equal string passed as a
					// different instance leaves the original reference stored.
					return;
					}

				// The field is assigned before the notification, so handlers that read
				// AllegroWybranyFiltrDaty already get the new value.
				_allegroWybranyFiltrDaty = value;
				// This is raised only when the value actually differs, so each effective change
				// yields exactly one notification.
				this.OnPropertyChanged( jq.AllegroWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// WF-Magazyn - wybrany filtr daty zamówienia.
		/// </summary>
		public string WfMagFiltrDaty
			{
			get { return _wfManagerWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _wfManagerWybranyFiltrDaty, value ) )
					{
					return;
					}

				_wfManagerWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.WfMagFiltrDaty );
				}
			}

		/// <summary>
		/// WF-Magazyn - wybrany filtr stanu.
		/// </summary>
		public int WfMagFiltrStanu
			{
			get { return _wfManagerWybranyFiltrStanu; }
			set
				{
				// This is a plain value comparison. Any int is accepted, including 0 and negative
				// values, with no range check.
				if ( _wfManagerWybranyFiltrStanu == value )
					{
					return;
					}

				_wfManagerWybranyFiltrStanu = value;
				this.OnPropertyChanged( jq.WfMagFiltrStanu );
				}
			}

		/// <summary>
		/// WF-Magazyn - filtr wyszukiwania po nazwie dokumentu.
		/// </summary>
		public string WfMagFiltrDokumentu
			{
			get { return _wfManagerWybranyFiltrNazwyDokumentu; }
			set
				{
				if ( string.Equals( _wfManagerWybranyFiltrNazwyDokumentu, value ) )
					{
					return;
					}

				_wfManagerWybranyFiltrNazwyDokumentu = value;
				this.OnPropertyChanged( jq.WfMagFiltrDokumentu );
				}
			}

		/// <summary>
		/// WF-Magazyn - wybrana metoda eksportu danych do systemu WF-Mag.
		/// </summary>
		public MetodaEksportu WfMagWybranaMetodaEksportu
			{
			get { return _wfManagerWybranaMetodaEksportu; }
			set
				{
				// object.Equals treats two nulls as equal and returns false when only one side is
				// null. Otherwise it calls the Equals of MetodaEksportu. If that type does not
				// override Equals, this compares references, so a different instance with the same
				// content still counts as a change and is notified.
				if ( object.Equals( _wfManagerWybranaMetodaEksportu, value ) )
					{
					return;
					}

				_wfManagerWybranaMetodaEksportu = value;
				this.OnPropertyChanged( jq.WfMagWybranaMetodaEksportu );
				}
			}

		/// <summary>
		/// WF-Magazyn - wybrany rodzaj inicjalizacji eksportowania do WF-Mag.
		/// </summary>
		public RodzajUruchomieniaEksportu WfMagWybranyRodzajUruchomienia
			{
			get { return _wfManagerWybranyRodzajUruchomienia; }
			set
				{
				// Enum values are compared by their underlying value. A value outside the declared
				// members is still stored and notified as given.
				if ( _wfManagerWybranyRodzajUruchomienia == value )
					{
					return;
					}

				_wfManagerWybranyRodzajUruchomienia = value;
				this.OnPropertyChanged( jq.WfMagWybranyRodzajUruchomienia );
				}
			}

		/// <summary>
		/// sello.LO - wybrany filtr daty.
		/// </summary>
		public string SelloWybranyRodzajDaty
			{
			get { return _sselLoWybranyRodzajDaty; }
			set
				{
				if ( string.Equals( _sselLoWybranyRodzajDaty, value ) )
					{
					return;
					}

				_sselLoWybranyRodzajDaty = value;
				this.OnPropertyChanged( jq.SelloWybranyRodzajDaty );
				}
			}

		/// <summary>
		/// sello.LO - filtr daty widoku paczek.
		/// </summary>
		public string SelloWybranyFiltrDaty
			{
			get { return _sselLoWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _sselLoWybranyFiltrDaty, value ) )
					{
					return;
					}

				_sselLoWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.SelloWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// sello.LO - filtr liczby rekordów widoku paczek.
		/// </summary>
		public string SelloWybranyFiltrLiczbyRekordow
			{
			get { return _sselLoWybranyFiltrLiczbyRekordow; }
			set
				{
				if ( string.Equals( _sselLoWybranyFiltrLiczbyRekordow, value ) )
					{
					return;
					}

				_sselLoWybranyFiltrLiczbyRekordow = value;
				this.OnPropertyChanged( jq.SelloWybranyFiltrLiczbyRekordow );
				}
			}

		/// <summary>
		/// sello.LO - filtr dostawcy widoku paczek.
		/// </summary>
		public string SelloWybranyFiltrDostawcy
			{
			get { return _sselLoWybranyFiltrDostawcy; }
			set
				{
				if ( string.Equals( _sselLoWybranyFiltrDostawcy, value ) )
					{
					return;
					}

				_sselLoWybranyFiltrDostawcy = value;
				this.OnPropertyChanged( jq.SelloWybranyFiltrDostawcy );
				}
			}

		/// <summary>
		/// sello.LO - filtr sposobu dostawy widoku paczek.
		/// </summary>
		public string SelloWybranyFiltrSposobuDostawy
			{
			get { return _sselLoWybranyFiltrSposobuDostawy; }
			set
				{
				if ( string.Equals( _sselLoWybranyFiltrSposobuDostawy, value ) )
					{
					return;
					}

				_sselLoWybranyFiltrSposobuDostawy = value;
				this.OnPropertyChanged( jq.SelloWybranyFiltrSposobuDostawy );
				}
			}

		/// <summary>
		/// sello.LO - wybrany rodzaj inicjalizacji eksportu do sello.
		/// </summary>
		public RodzajUruchomieniaEksportu SelloWybranyRodzajUruchomienia
			{
			get { return _sselLoWybranyRodzajUruchomienia; }
			set
				{
				if ( _sselLoWybranyRodzajUruchomienia == value )
					{
					return;
					}

				_sselLoWybranyRodzajUruchomienia = value;
				this.OnPropertyChanged( jq.SelloWybranyRodzajUruchomienia );
				}
			}

		/// <summary>
		/// sello.LO - wybrana metoda eksportu danych do sello.
		/// </summary>
		public MetodaEksportu SelloWybranaMetodaEksportu
			{
			get { return _sselLoWybranaMetodaEksportu; }
			set
				{
				// This uses the same object.Equals comparison as WfMagWybranaMetodaEksportu: null
				// to null counts as equal, and otherwise the outcome depends on MetodaEksportu's
				// Equals.
				if ( object.Equals( _sselLoWybranaMetodaEksportu, value ) )
					{
					return;
					}

				_sselLoWybranaMetodaEksportu = value;
				this.OnPropertyChanged( jq.SelloWybranaMetodaEksportu );
				}
			}

		/// <summary>
		/// sello.LO - numer rok paczki przy ręcznym wprowadzaniu paczki.
		/// </summary>
		public int SelloNumerPaczkiRok
			{
			get { return _sselLoNumerPaczkiRok; }
			set
				{
				// The year is stored as given. 0, negative or far-off values pass unchecked.
				if ( _sselLoNumerPaczkiRok == value )
					{
					return;
					}

				_sselLoNumerPaczkiRok = value;
				this.OnPropertyChanged( jq.SelloNumerPaczkiRok );
				}
			}

		/// <summary>
		/// sello.LO - wybrany dostawca w LO.
		/// </summary>
		public string SelloLwWybranyDostawca
			{
			get { return _sselLoLwWybranyDostawca; }
			set
				{
				if ( string.Equals( _sselLoLwWybranyDostawca, value ) )
					{
					return;
					}

				_sselLoLwWybranyDostawca = value;
				this.OnPropertyChanged( jq.SelloLwWybranyDostawca );
				}
			}

		/// <summary>
		/// sello.LO - wybrany filtr czasu w LO.
		/// </summary>
		public string SelloLwWybranyFiltrDaty
			{
			get { return _sselLoLwWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _sselLoLwWybranyFiltrDaty, value ) )
					{
					return;
					}

				_sselLoLwWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.SelloLwWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// sello.LO - Informacja czy wersja sello jest powyżej lub równe 1.3.3. Jeżeli jest to informacja
		/// będzie przekazana do producenta. Jeżeli nie zostanie ustawiona na true i jest wymagane
		/// aby program wyświetlił odowiedni komunikat..
		/// </summary>
		public bool SelloWyborWersjiSelloWersjaPo133
			{
			get { return _sselWyborWersjiSelloWersjaPo133; }
			set
				{
				if ( _sselWyborWersjiSelloWersjaPo133 == value )
					{
					return;
					}

				_sselWyborWersjiSelloWersjaPo133 = value;
				this.OnPropertyChanged( jq.SelloWyborWersjiSelloWersjaPo133 );
				}
			}

		/// <summary>
		/// SubiektNEXO - wybrany filtr daty zamówienia.
		/// </summary>
		public string SubiektNexoFiltrDaty
			{
			get { return _xleNexoWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _xleNexoWybranyFiltrDaty, value ) )
					{
					return;
					}

				_xleNexoWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.SubiektNexoFiltrDaty );
				}
			}

		/// <summary>
		/// SubiektNEXO - wybrana metoda eksportu danych do systemu shoppingflow.
		/// </summary>
		public MetodaEksportu SubiektNexoWybranaMetodaEksportu
			{
			get { return _xleNexoWybranaMetodaEksportu; }
			set
				{
				// This uses the same object.Equals comparison as the other export method
				// properties.
				if ( object.Equals( _xleNexoWybranaMetodaEksportu, value ) )
					{
					return;
					}

				_xleNexoWybranaMetodaEksportu = value;
				this.OnPropertyChanged( jq.SubiektNexoWybranaMetodaEksportu );
				}
			}

		/// <summary>
		/// SubiektNEXO - wybrany rodzaj inicjalizacji eksportowania do SubiektNEXO.
		/// </summary>
		public RodzajUruchomieniaEksportu SubiektNexoWybranyRodzajUruchomienia
			{
			get { return _xleNexoWybranyRodzajUruchomienia; }
			set
				{
				if ( _xleNexoWybranyRodzajUruchomienia == value )
					{
					return;
					}

				_xleNexoWybranyRodzajUruchomienia = value;
				this.OnPropertyChanged( jq.SubiektNexoWybranyRodzajUruchomienia );
				}
			}

		/// <summary>
		/// SubiektNEXO - wybrany filtr rodzaju daty w SubiektNEXO.
		/// </summary>
		public string SubiektNexoWybranyRodzajDaty
			{
			get { return _xleNexoWybranyRodzajDaty; }
			set
				{
				if ( string.Equals( _xleNexoWybranyRodzajDaty, value ) )
					{
					return;
					}

				_xleNexoWybranyRodzajDaty = value;
				this.OnPropertyChanged( jq.SubiektNexoWybranyRodzajDaty );
				}
			}

		/// <summary>
		/// SubiektNEXO - wybrany sposób dostawy w oknie potwierdzeń magazynowych SubiektNEXO.
		/// </summary>
		public string SubiektNexoWybranySposobDOstawy
			{
			get { return _xleNexoWybranySposobDOstawy; }
			set
				{
				if ( string.Equals( _xleNexoWybranySposobDOstawy, value ) )
					{
					return;
					}

				_xleNexoWybranySposobDOstawy = value;
				this.OnPropertyChanged( jq.SubiektNexoWybranySposobDOstawy );
				}
			}

		/// <summary>
		/// SubiektNEXO - wybrany magazyn w oknie potwierdzeń magazynowych SubiektNEXO.
		/// </summary>
		public string SubiektNexoWybranyMagazyn
			{
			get { return _xleNexoWybranyMagazyn; }
			set
				{
				if ( string.Equals( _xleNexoWybranyMagazyn, value ) )
					{
					return;
					}

				_xleNexoWybranyMagazyn = value;
				this.OnPropertyChanged( jq.SubiektNexoWybranyMagazyn );
				}
			}

		/// <summary>
		/// SubiektNEXO - automatyczne odświeżanie okna z potwierdzeniami magazynowymi SubiektNEXO.
		/// </summary>
		public bool SubiektNexoAutomatyczneOdswiezanie
			{
			get { return _xleNexoAutomatyczneOdswiezanie; }
			set
				{
				// Toggling the flag leaves SubiektNexoAutomatyczneOdswiezanieInterwal unchanged,
				// so the interval survives switching refreshing off and on.
				if ( _xleNexoAutomatyczneOdswiezanie == value )
					{
					return;
					}

				_xleNexoAutomatyczneOdswiezanie = value;
				this.OnPropertyChanged( jq.SubiektNexoAutomatyczneOdswiezanie );
				}
			}

		/// <summary>
		/// SubiektNEXO - interwał automatycznego odświerzania dokumentów w SubiektNEXO.
		/// </summary>
		public int SubiektNexoAutomatyczneOdswiezanieInterwal
			{
			get { return _xleNexoAutomatyczneOdswiezanieInterwal; }
			set
				{
				// There is no range check. An interval of 0 or a negative interval is stored and
				// notified as given, and only the constructor supplies 300.
				if ( _xleNexoAutomatyczneOdswiezanieInterwal == value )
					{
					return;
					}

				_xleNexoAutomatyczneOdswiezanieInterwal = value;
				this.OnPropertyChanged( jq.SubiektNexoAutomatyczneOdswiezanieInterwal );
				}
			}

		/// <summary>
		/// Subiekt GT - wybrany rodzaj inicjalizacji eksportowania do SubiektGT.
		/// </summary>
		public RodzajUruchomieniaEksportu SubiektGTWybranyRodzajUruchomienia
			{
			get { return _xleGTWybranyRodzajUruchomienia; }
			set
				{
				if ( _xleGTWybranyRodzajUruchomienia == value )
					{
					return;
					}

				_xleGTWybranyRodzajUruchomienia = value;
				this.OnPropertyChanged( jq.SubiektGTWybranyRodzajUruchomienia );
				}
			}

		/// <summary>
		/// SubiektGT - wybrany filtr daty zamówienia.
		/// </summary>
		public string SubiektGTWybranyFiltrDaty
			{
			get { return _xleGTWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _xleGTWybranyFiltrDaty, value ) )
					{
					return;
					}

				_xleGTWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.SubiektGTWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// SubiektGT - wybrana metoda eksportu danych do systemu shoppingflow.
		/// </summary>
		public MetodaEksportu SubiektGTWybranaMetodaEksportu
			{
			get { return _xleGTWybranaMetodaEksportu; }
			set
				{
				// This uses the same object.Equals comparison. Each system keeps its own
				// MetodaEksportu field, so setting the GT method does not affect Nexo or WF-Mag.
				if ( object.Equals( _xleGTWybranaMetodaEksportu, value ) )
					{
					return;
					}

				_xleGTWybranaMetodaEksportu = value;
				this.OnPropertyChanged( jq.SubiektGTWybranaMetodaEksportu );
				}
			}

		/// <summary>
		/// SubiektGT - informacja czy po zeskanowaniu dodatkowego kodu ma zostać wyświetlone okno edycji dokumentu.
		/// </summary>
		public bool EdycjaPrzySkanachSubiektGt
			{
			get { return _edycjaPrzySkanachSubiektGt; }
			set
				{
				if ( _edycjaPrzySkanachSubiektGt == value )
					{
					return;
					}

				_edycjaPrzySkanachSubiektGt = value;
				this.OnPropertyChanged( jq.EdycjaPrzySkanachSubiektGt );
				}
			}

		/// <summary>
		/// Czy automatyczne odświeżanie potwierdzeń magazynowych (adesowych) w Subiekcie GT.
		/// </summary>
		public bool SubiektGtAutomatyczneOdswiezanie
			{
			get { return _xleGtAutomatyczneOdswiezanie; }
			set
				{
				// Toggling the flag leaves SubiektGtAutomatyczneOdswiezanieInterwal unchanged.
				if ( _xleGtAutomatyczneOdswiezanie == value )
					{
					return;
					}

				_xleGtAutomatyczneOdswiezanie = value;
				this.OnPropertyChanged( jq.SubiektGtAutomatyczneOdswiezanie );
				}
			}

		/// <summary>
		/// Interwał automatycznego odświerzania dokumentów w Subiekcie GT.
		/// </summary>
		public int SubiektGtAutomatyczneOdswiezanieInterwal
			{
			get { return _xleGtAutomatyczneOdswiezanieInterwal; }
			set
				{
				// The same rule applies as for the Nexo interval: no range check, and the default
				// of 300 comes only from the constructor.
				if ( _xleGtAutomatyczneOdswiezanieInterwal == value )
					{
					return;
					}

				_xleGtAutomatyczneOdswiezanieInterwal = value;
				this.OnPropertyChanged( jq.SubiektGtAutomatyczneOdswiezanieInterwal );
				}
			}

		/// <summary>
		/// Wydania zewnętrzne i SINUM - wybrany filtr daty dokumentu.
		/// </summary>
		public string WydaniaFiltrDaty
			{
			get { return _wydaniaFiltrDaty; }
			set
				{
				if ( string.Equals( _wydaniaFiltrDaty, value ) )
					{
					return;
					}

				_wydaniaFiltrDaty = value;
				this.OnPropertyChanged( jq.WydaniaFiltrDaty );
				}
			}

		/// <summary>
		/// Wydania zewnętrzne i SINUM - włączenie lub wyłączenie automatycznego pobierania dokumentów.
		/// </summary>
		public bool WydaniaAutomatycznePobieranieDokumentow
			{
			get { return _wydaniaAutomatycznePobieranieDokumentow; }
			set
				{
				// The flag and WydaniaInterwalAutomatycznegoPobieraniaDokumentow are kept
				// separately. Turning this on does not give the interval a value, so it may still
				// be 0.
				if ( _wydaniaAutomatycznePobieranieDokumentow == value )
					{
					return;
					}

				_wydaniaAutomatycznePobieranieDokumentow = value;
				this.OnPropertyChanged( jq.WydaniaAutomatycznePobieranieDokumentow );
				}
			}

		/// <summary>
		/// Wydania zewnętrzne i SINUM - interwał czasu co ile automatycznie pobierane są dokumenty.
		/// </summary>
		public int WydaniaInterwalAutomatycznegoPobieraniaDokumentow
			{
			get { return _wydaniaInterwalAutomatycznegoPobieraniaDokumentow; }
			set
				{
				// Any int is stored here, including 0, which is also the value of a fresh
				// instance.
				if ( _wydaniaInterwalAutomatycznegoPobieraniaDokumentow == value )
					{
					return;
					}

				_wydaniaInterwalAutomatycznegoPobieraniaDokumentow = value;
				this.OnPropertyChanged( jq.WydaniaInterwalAutomatycznegoPobieraniaDokumentow );
				}
			}

		/// <summary>
		/// Przyjęcia zewnętrzne i SINUM - wybrany filtr daty dokumentu.
		/// </summary>
		public string PrzyjeciaFiltrDaty
			{
			get { return _przyjeciaFiltrDaty; }
			set
				{
				if ( string.Equals( _przyjeciaFiltrDaty, value ) )
					{
					return;
					}

				_przyjeciaFiltrDaty = value;
				this.OnPropertyChanged( jq.PrzyjeciaFiltrDaty );
				}
			}

		/// <summary>
		/// Przyjęcia zewnętrzne i SINUM - włączenie lub wyłączenie automatycznego pobierania dokumentów.
		/// </summary>
		public bool PrzyjeciaAutomatycznePobieranieDokumentow
			{
			get { return _przyjeciaAutomatycznePobieraniedokumentow; }
			set
				{
				// As with Wydania, enabling this leaves the interval as it is, which is 0 on a
				// fresh instance.
				if ( _przyjeciaAutomatycznePobieraniedokumentow == value )
					{
					return;
					}

				_przyjeciaAutomatycznePobieraniedokumentow = value;
				this.OnPropertyChanged( jq.PrzyjeciaAutomatycznePobieranieDokumentow );
				}
			}

		/// <summary>
		/// Przyjęcia zewnętrzne i SINUM - interwał czasu co ile automatycznie pobierane są dokumenty.
		/// </summary>
		public int PrzyjeciaInterwalAutomatycznegoPobieraniaDokumentow
			{
			get { return _przyjeciaInterwalAutomatycznegoPobieraniaDokumentow; }
			set
				{
				// Any int is stored here, including 0, which is also the value of a fresh
				// instance; the constructor leaves it untouched.
				if ( _przyjeciaInterwalAutomatycznegoPobieraniaDokumentow == value )
					{
					return;
					}

				_przyjeciaInterwalAutomatycznegoPobieraniaDokumentow = value;
				this.OnPropertyChanged( jq.PrzyjeciaInterwalAutomatycznegoPobieraniaDokumentow );
				}
			}

		/// <summary>
		/// Sky Logistic - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string SkyLogisticWybranyFiltrPobierania
			{
			get { return _skyLogisticWybranyFiltrPobierania; }
			set
				{
				// Each carrier keeps its own pair of fetch and date filters. Setting one carrier's
				// filter never touches another carrier's value.
				if ( string.Equals( _skyLogisticWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_skyLogisticWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.SkyLogisticWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// SkyLogistic - wybrany filtr daty przesyłki.
		/// </summary>
		public string SkyLogisticWybranyFiltrDaty
			{
			get { return _skyLogisticWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _skyLogisticWybranyFiltrDaty, value ) )
					{
					return;
					}

				_skyLogisticWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.SkyLogisticWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// CzechLogistic - wybrany filtr daty przesyłki.
		/// </summary>
		public string CzechLogisticFiltrDaty
			{
			get { return _czechLogisticFiltrDaty; }
			set
				{
				if ( string.Equals( _czechLogisticFiltrDaty, value ) )
					{
					return;
					}

				_czechLogisticFiltrDaty = value;
				this.OnPropertyChanged( jq.CzechLogisticFiltrDaty );
				}
			}

		/// <summary>
		/// CzechLogistic - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string CzechLogisticFitlrPobierania
			{
			get { return _czechLogisticFitlrPobierania; }
			set
				{
				if ( string.Equals( _czechLogisticFitlrPobierania, value ) )
					{
					return;
					}

				_czechLogisticFitlrPobierania = value;
				this.OnPropertyChanged( jq.CzechLogisticFitlrPobierania );
				}
			}

		/// <summary>
		/// Eurohermes - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string EurohermesWybranyFiltrPobierania
			{
			get { return _eurohermesWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _eurohermesWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_eurohermesWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.EurohermesWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// Eurohermes - wybrany filtr daty przesyłki.
		/// </summary>
		public string EurohermesWybranyFiltrDaty
			{
			get { return _eurohermesWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _eurohermesWybranyFiltrDaty, value ) )
					{
					return;
					}

				_eurohermesWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.EurohermesWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// FedEx - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string FedExWybranyFiltrPobierania
			{
			get { return _fedExWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _fedExWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_fedExWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.FedExWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// FedEx - wybrany filtr daty przesyłki.
		/// </summary>
		public string FedExWybranyFiltrDaty
			{
			get { return _fedExWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _fedExWybranyFiltrDaty, value ) )
					{
					return;
					}

				_fedExWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.FedExWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// Delta - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string DeltaWybranyFiltrPobierania
			{
			get { return _deltaWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _deltaWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_deltaWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.DeltaWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// Delta - wybrany filtr daty przesyłki.
		/// </summary>
		public string DeltaWybranyFiltrDaty
			{
			get { return _deltaWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _deltaWybranyFiltrDaty, value ) )
					{
					return;
					}

				_deltaWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.DeltaWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// Inne źródło - wybrany rodzaj inicjalizacji eksportowania.
		/// </summary>
		public RodzajUruchomieniaEksportu InneZrodloWybranyRodzajUruchomienia
			{
			get { return _inneZrodloWybranyRodzajUruchomienia; }
			set
				{
				if ( _inneZrodloWybranyRodzajUruchomienia == value )
					{
					return;
					}

				_inneZrodloWybranyRodzajUruchomienia = value;
				this.OnPropertyChanged( jq.InneZrodloWybranyRodzajUruchomienia );
				}
			}

		/// <summary>
		/// Inne źródło - wybrany metoda eksportu danych do systemu shoppingflow z SubiektaGT.
		/// </summary>
		public MetodaEksportu InneZrodloWybranaMetodaEksportu
			{
			get { return _inneZrodloWybranaMetodaEksportu; }
			set
				{
				// This uses the same object.Equals comparison as the other export method
				// properties.
				if ( object.Equals( _inneZrodloWybranaMetodaEksportu, value ) )
					{
					return;
					}

				_inneZrodloWybranaMetodaEksportu = value;
				this.OnPropertyChanged( jq.InneZrodloWybranaMetodaEksportu );
				}
			}

		/// <summary>
		/// Historia Zleceń - filtry kontrahentów - nazwa firmy odbiorcy.
		/// </summary>
		public bool HistoriaNazwaOdbiorcy
			{
			get { return _historiaNazwaOdbiorcy; }
			set
				{
				// Each history search flag is stored on its own, and all start false, so a fresh
				// instance has no field selected. The flags are not checked against each other:
				// any combination, including none, is stored.
				if ( _historiaNazwaOdbiorcy == value )
					{
					return;
					}

				_historiaNazwaOdbiorcy = value;
				this.OnPropertyChanged( jq.HistoriaNazwaOdbiorcy );
				}
			}

		/// <summary>
		/// Dane odbiorcy - imię
		/// </summary>
		public bool HistoriaImieOdbiorcy
			{
			get { return _historiaImieOdbiorcy; }
			set
				{
				if ( _historiaImieOdbiorcy == value )
					{
					return;
					}

				_historiaImieOdbiorcy = value;
				this.OnPropertyChanged( jq.HistoriaImieOdbiorcy );
				}
			}

		/// <summary>
		/// Dane odbiorcy - nazwisko
		/// </summary>
		public bool HistoriaNazwiskoOdbiorcy
			{
			get { return _historiaNazwiskoOdbiorcy; }
			set
				{
				if ( _historiaNazwiskoOdbiorcy == value )
					{
					return;
					}

				_historiaNazwiskoOdbiorcy = value;
				this.OnPropertyChanged( jq.HistoriaNazwiskoOdbiorcy );
				}
			}

		/// <summary>
		/// Histora Zleceń - filtry kontrahentów - adres odbiorcy.
		/// </summary>
		public bool HistoriaAdresOdbiorcy
			{
			get { return _historiaAdresOdbiorcy; }
			set
				{
				if ( _historiaAdresOdbiorcy == value )
					{
					return;
					}

				_historiaAdresOdbiorcy = value;
				this.OnPropertyChanged( jq.HistoriaAdresOdbiorcy );
				}
			}

		/// <summary>
		/// Historia Zleceń - filtry kontrahentów - e-mail odbiorcy.
		/// </summary>
		public bool HistoriaEmailOdbiorcy
			{
			get { return _historiaEmailOdbiorcy; }
			set
				{
				if ( _historiaEmailOdbiorcy == value )
					{
					return;
					}

				_historiaEmailOdbiorcy = value;
				this.OnPropertyChanged( jq.HistoriaEmailOdbiorcy );
				}
			}

		/// <summary>
		/// Historia Zleceń - filtry kontrahentów - telefon odbiorcy.
		/// </summary>
		public bool HistoriaTelefonOdbiorcy
			{
			get { return _historiaTelefonOdbiorcy; }
			set
				{
				if ( _historiaTelefonOdbiorcy == value )
					{
					return;
					}

				_historiaTelefonOdbiorcy = value;
				this.OnPropertyChanged( jq.HistoriaTelefonOdbiorcy );
				}
			}

		/// <summary>
		/// Historia Zleceń - filtry kontrahentów - kwota ubezpieczenia.
		/// </summary>
		public bool HistoriaKwotaUbezpieczenia
			{
			get { return _historiaKwotaUbezpieczenia; }
			set
				{
				if ( _historiaKwotaUbezpieczenia == value )
					{
					return;
					}

				_historiaKwotaUbezpieczenia = value;
				this.OnPropertyChanged( jq.HistoriaKwotaUbezpieczenia );
				}
			}

		/// <summary>
		/// Historia Zleceń - filtry kontrahentów - kwota COD.
		/// </summary>
		public bool HistoriaKwotaPobrania
			{
			get { return _historiaKwotaPobrania; }
			set
				{
				if ( _historiaKwotaPobrania == value )
					{
					return;
					}

				_historiaKwotaPobrania = value;
				this.OnPropertyChanged( jq.HistoriaKwotaPobrania );
				}
			}

		/// <summary>
		/// Historia Zleceń - filtry kontrahentów - opis zawartości.
		/// </summary>
		public bool HistoriaOpisZawartosci
			{
			get { return _historiaOpisZawartosci; }
			set
				{
				if ( _historiaOpisZawartosci == value )
					{
					return;
					}

				_historiaOpisZawartosci = value;
				this.OnPropertyChanged( jq.HistoriaOpisZawartosci );
				}
			}

		/// <summary>
		/// Historia Zleceń - filtry kontrahentów - okres czasu po jakim pobierane są wyniki wyszukiwania.
		/// </summary>
		public int HistoriaWybranaDataWyszukiwania
			{
			get { return _historiaWybranaDataWyszukiwania; }
			set
				{
				// This is a plain int with default 0. The setter performs no check that the value
				// matches an entry the search offers.
				if ( _historiaWybranaDataWyszukiwania == value )
					{
					return;
					}

				_historiaWybranaDataWyszukiwania = value;
				this.OnPropertyChanged( jq.HistoriaWybranaDataWyszukiwania );
				}
			}

		/// <summary>
		/// Poczta Polska - wybrany urząd nadania w spółce Poczta Polska.
		/// </summary>
		public int PocztaIwdUrzadNadania
			{
			get { return _pocztaIwdUrzadNadania; }
			set
				{
				if ( _pocztaIwdUrzadNadania == value )
					{
					return;
					}

				_pocztaIwdUrzadNadania = value;
				this.OnPropertyChanged( jq.PocztaIwdUrzadNadania );
				}
			}

		/// <summary>
		/// Poczta Polska - czy włączony jest tryb IWD dla Poczty Polskiej.
		/// </summary>
		public bool PocztaCzyTrybIwdWlaczony
			{
			get { return _pocztaCzyTrybIwdWlaczony; }
			set
				{
				// The IWD flag and PocztaIwdUrzadNadania are independent. Switching the mode on
				// does not set an office number, which stays 0 on a fresh instance.
				if ( _pocztaCzyTrybIwdWlaczony == value )
					{
					return;
					}

				_pocztaCzyTrybIwdWlaczony = value;
				this.OnPropertyChanged( jq.PocztaCzyTrybIwdWlaczony );
				}
			}

		/// <summary>
		/// DPD Polska - filtr przesyłki do pobrania.
		/// </summary>
		public string DPDWybranyFiltrPobierania
			{
			get { return _dpdWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _dpdWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_dpdWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.DPDWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// DPD Polska - filtr daty przesyłki.
		/// </summary>
		public string DPDWybranyFiltrDaty
			{
			get { return _dpdWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _dpdWybranyFiltrDaty, value ) )
					{
					return;
					}

				_dpdWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.DPDWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// TBA - filtr przesyłki do pobrania.
		/// </summary>
		public string TbaWybranyFiltrPobierania
			{
			get { return _tbaWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _tbaWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_tbaWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.TbaWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// InPost - filtr przesyłki do pobrania.
		/// </summary>
		public string InPostWybranyFiltrPobierania
			{
			get { return _inPostWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _inPostWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_inPostWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.InPostWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// InPost - filtr daty przesyłki.
		/// </summary>
		public string InPostWybranyFiltrDaty
			{
			get { return _inPostWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _inPostWybranyFiltrDaty, value ) )
					{
					return;
					}

				_inPostWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.InPostWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// InPost - filtr przesyłki do pobrania dla systemu shipX.
		/// </summary>
		public string InPostShipXWybranyFiltrPobierania
			{
			get { return _inPostShipXWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _inPostShipXWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_inPostShipXWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.InPostShipXWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// InPost - filtr daty przesyłki dla systemu shipX.
		/// </summary>
		public string InPostShipXWybranyFiltrDaty
			{
			get { return _inPostShipXWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _inPostShipXWybranyFiltrDaty, value ) )
					{
					return;
					}

				_inPostShipXWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.InPostShipXWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// JAS - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string JasWybranyFiltrPobierania
			{
			get { return _jasWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _jasWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_jasWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.JasWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// JAS - wybrany filtr daty przesyłki.
		/// </summary>
		public string JasWybranyFiltrDaty
			{
			get { return _jasWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _jasWybranyFiltrDaty, value ) )
					{
					return;
					}

				_jasWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.JasWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// InPost - filtr przesyłki do pobrania.
		/// </summary>
		public string PaczkomatyWybranyFiltrPobierania
			{
			get { return _paczkomatyWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _paczkomatyWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_paczkomatyWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.PaczkomatyWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// InPost - filtr daty przesyłki.
		/// </summary>
		public string PaczkomatyWybranyFiltrDaty
			{
			get { return _paczkomatyWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _paczkomatyWybranyFiltrDaty, value ) )
					{
					return;
					}

				_paczkomatyWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.PaczkomatyWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// PWR - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string PWRWybranyFiltrPobierania
			{
			get { return _pwrWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _pwrWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_pwrWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.PWRWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// PWR - wybrany filtr daty przesyłki.
		/// </summary>
		public string PWRWybranyFiltrDaty
			{
			get { return _pwrWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _pwrWybranyFiltrDaty, value ) )
					{
					return;
					}

				_pwrWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.PWRWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// Czy w zleceniach poczty polskiej własne dods. parametru powinny być od razu załączone.
		/// </summary>
		public bool ZleceniaWlaczoneParametry
			{
			get { return _zleceniaWlaczoneParametry; }
			set
				{
				if ( _zleceniaWlaczoneParametry == value )
					{
					return;
					}

				_zleceniaWlaczoneParametry = value;
				this.OnPropertyChanged( jq.ZleceniaWlaczoneParametry );
				}
			}

		/// <summary>
		/// Zlecenie - wybrany rodzaj inicjalizacji eksportowania.
		/// </summary>
		public RodzajUruchomieniaEksportu ZlecenieWybranyRodzajUruchomienia
			{
			get { return _zlecenieWybranyRodzajUruchomienia; }
			set
				{
				if ( _zlecenieWybranyRodzajUruchomienia == value )
					{
					return;
					}

				_zlecenieWybranyRodzajUruchomienia = value;
				this.OnPropertyChanged( jq.ZlecenieWybranyRodzajUruchomienia );
				}
			}

		/// <summary>
		/// Zlecenie - wybrany metoda eksportu danych do systemu shoppingflow.
		/// </summary>
		public MetodaEksportu ZlecenieWybranaMetodaEksportu
			{
			get { return _zlecenieWybranaMetodaEksportu; }
			set
				{
				// This uses the same object.Equals comparison as the other export method
				// properties.
				if ( object.Equals( _zlecenieWybranaMetodaEksportu, value ) )
					{
					return;
					}

				_zlecenieWybranaMetodaEksportu = value;
				this.OnPropertyChanged( jq.ZlecenieWybranaMetodaEksportu );
				}
			}

		/// <summary>
		/// Lista kontrahentów - czy po zaznaczeniu kontrahenta w dolnej części okna, ma zostać podana lista jego parametrów.
		/// </summary>
		public bool ListaKontrahentowWlaczoneParametry
			{
			get { return _listaKontrahentowWlaczoneParametry; }
			set
				{
				if ( _listaKontrahentowWlaczoneParametry == value )
					{
					return;
					}

				_listaKontrahentowWlaczoneParametry = value;
				this.OnPropertyChanged( jq.ListaKontrahentowWlaczoneParametry );
				}
			}

		/// <summary>
		/// Filtr daty dokumentu w module magazyn.
		/// </summary>
		public string MagazynFiltrDaty
			{
			get { return _magazynFiltrDaty; }
			set
				{
				if ( string.Equals( _magazynFiltrDaty, value ) )
					{
					return;
					}

				_magazynFiltrDaty = value;
				this.OnPropertyChanged( jq.MagazynFiltrDaty );
				}
			}

		/// <summary>
		/// Filtry magazynu SubiektGT - czy pozycje na potwierdzeniu mają być łączone.
		/// </summary>
		public bool MagazynLaczeniePozycji
			{
			get { return _magazynLaczeniePozycji; }
			set
				{
				// The SubiektGT and SubiektNexo warehouse options live in separate fields.
				// Changing this never alters SubiektNexoMagazynLaczeniePozycji.
				if ( _magazynLaczeniePozycji == value )
					{
					return;
					}

				_magazynLaczeniePozycji = value;
				this.OnPropertyChanged( jq.MagazynLaczeniePozycji );
				}
			}

		/// <summary>
		/// Filtry magazynu SubiektGT - czy zestawy mają być dekompletowane.
		/// </summary>
		public bool MagazynDekompletacjaProduktow
			{
			get { return _magazynDekompletacjaProduktow; }
			set
				{
				if ( _magazynDekompletacjaProduktow == value )
					{
					return;
					}

				_magazynDekompletacjaProduktow = value;
				this.OnPropertyChanged( jq.MagazynDekompletacjaProduktow );
				}
			}

		/// <summary>
		/// Filtr daty dokumentu w module magazyn.
		/// </summary>
		public string SubiektNexoMagazynFiltrDaty
			{
			get { return _xleNexoMagazynFiltrDaty; }
			set
				{
				if ( string.Equals( _xleNexoMagazynFiltrDaty, value ) )
					{
					return;
					}

				_xleNexoMagazynFiltrDaty = value;
				this.OnPropertyChanged( jq.SubiektNexoMagazynFiltrDaty );
				}
			}

		/// <summary>
		/// Filtry magazynu SubiektNexo - czy pozycje na potwierdzeniu mają być łączone.
		/// </summary>
		public bool SubiektNexoMagazynLaczeniePozycji
			{
			get { return _xleNexoMagazynLaczeniePozycji; }
			set
				{
				// This is independent of MagazynLaczeniePozycji, with each system keeping its own
				// flag.
				if ( _xleNexoMagazynLaczeniePozycji == value )
					{
					return;
					}

				_xleNexoMagazynLaczeniePozycji = value;
				this.OnPropertyChanged( jq.SubiektNexoMagazynLaczeniePozycji );
				}
			}

		/// <summary>
		/// Filtry magazynu SubiektNexo - czy zestawy mają być dekompletowane.
		/// </summary>
		public bool SubiektNexoMagazynDekompletacjaProduktow
			{
			get { return _xleNexoMagazynDekompletacjaProduktow; }
			set
				{
				if ( _xleNexoMagazynDekompletacjaProduktow == value )
					{
					return;
					}

				_xleNexoMagazynDekompletacjaProduktow = value;
				this.OnPropertyChanged( jq.SubiektNexoMagazynDekompletacjaProduktow );
				}
			}

		/// <summary>
		/// Schenker - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string SchenkerWybranyFiltrPobierania
			{
			get { return _schenkerWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _schenkerWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_schenkerWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.SchenkerWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// Schenker - wybrany filtr daty przesyłki.
		/// </summary>
		public string SchenkerWybranyFiltrDaty
			{
			get { return _schenkerWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _schenkerWybranyFiltrDaty, value ) )
					{
					return;
					}

				_schenkerWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.SchenkerWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// Suust - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string SuustWybranyFiltrPobierania
			{
			get { return _suustWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _suustWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_suustWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.SuustWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// Suust - wybrany filtr daty przesyłki.
		/// </summary>
		public string SuusWybranyFiltrDaty
			{
			get { return _suustWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _suustWybranyFiltrDaty, value ) )
					{
					return;
					}

				_suustWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.SuusWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// Polkurier - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string PolkurierWybranyFiltrPobierania
			{
			get { return _polkurierWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _polkurierWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_polkurierWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.PolkurierWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// Polkurier - wybrany filtr daty przesyłki.
		/// </summary>
		public string PolkurierWybranyFiltrDaty
			{
			get { return _polkurierWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _polkurierWybranyFiltrDaty, value ) )
					{
					return;
					}

				_polkurierWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.PolkurierWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// Olza - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string OlzaWybranyFiltrPobierania
			{
			get { return _olzaWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _olzaWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_olzaWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.OlzaWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// Olza - wybrany filtr daty przesyłki.
		/// </summary>
		public string OlzaWybranyFiltrDaty
			{
			get { return _olzaWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _olzaWybranyFiltrDaty, value ) )
					{
					return;
					}

				_olzaWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.OlzaWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// GLS - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string GlsWybranyFiltrPobierania
			{
			get { return _glsWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _glsWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_glsWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.GlsWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// GLS - wybrany filtr daty przesyłki.
		/// </summary>
		public string GlsWybranyFiltrDaty
			{
			get { return _glsWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _glsWybranyFiltrDaty, value ) )
					{
					return;
					}

				_glsWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.GlsWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// GLS Hungary - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string GlsHungaryWybranyFiltrPobierania
			{
			get { return _glsHungaryWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _glsHungaryWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_glsHungaryWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.GlsHungaryWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// GLS Hungary - wybrany filtr daty przesyłki.
		/// </summary>
		public string GlsHungaryWybranyFiltrDaty
			{
			get { return _glsHungaryWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _glsHungaryWybranyFiltrDaty, value ) )
					{
					return;
					}

				_glsHungaryWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.GlsHungaryWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// GLS Romania - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string GlsRomaniaWybranyFiltrPobierania
			{
			get { return _glsRomaniaWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _glsRomaniaWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_glsRomaniaWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.GlsRomaniaWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// GLS Romania - wybrany filtr daty przesyłki.
		/// </summary>
		public string GlsRomaniaWybranyFiltrDaty
			{
			get { return _glsRomaniaWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _glsRomaniaWybranyFiltrDaty, value ) )
					{
					return;
					}

				_glsRomaniaWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.GlsRomaniaWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// GLS Slovakia - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string GlsSlovakiaWybranyFiltrPobierania
			{
			get { return _glsSlovakiaWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _glsSlovakiaWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_glsSlovakiaWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.GlsSlovakiaWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// GLS Slovakia - wybrany filtr daty przesyłki.
		/// </summary>
		public string GlsSlovakiaWybranyFiltrDaty
			{
			get { return _glsSlovakiaWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _glsSlovakiaWybranyFiltrDaty, value ) )
					{
					return;
					}

				_glsSlovakiaWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.GlsSlovakiaWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// Geis - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string GeisWybranyFiltrPobierania
			{
			get { return _geisWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _geisWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_geisWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.GeisWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// Geis - wybrany filtr daty przesyłki.
		/// </summary>
		public string GeisWybranyFiltrDaty
			{
			get { return _geisWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _geisWybranyFiltrDaty, value ) )
					{
					return;
					}

				_geisWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.GeisWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// Rhenus - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string RhenusWybranyFiltrPobierania
			{
			get { return _rhenusWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _rhenusWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_rhenusWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.RhenusWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// Rhenus - wybrany filtr daty przesyłki.
		/// </summary>
		public string RhenusWybranyFiltrDaty
			{
			get { return _rhenusWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _rhenusWybranyFiltrDaty, value ) )
					{
					return;
					}

				_rhenusWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.RhenusWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// DHL24 - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string Dhl24WybranyFiltrPobierania
			{
			get { return _dhl24WybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _dhl24WybranyFiltrPobierania, value ) )
					{
					return;
					}

				_dhl24WybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.Dhl24WybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// DHL24 - wybrany filtr daty przesyłki.
		/// </summary>
		public string Dhl24WybranyFiltrDaty
			{
			get { return _dhl24WybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _dhl24WybranyFiltrDaty, value ) )
					{
					return;
					}

				_dhl24WybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.Dhl24WybranyFiltrDaty );
				}
			}

		/// <summary>
		/// DHL Parcel Shop - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string DhlParcelShopWybranyFiltrPobierania
			{
			get { return _dhlParcelShopWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _dhlParcelShopWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_dhlParcelShopWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.DhlParcelShopWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// DHL Parcel Shop - wybrany filtr daty przesyłki.
		/// </summary>
		public string DhlParcelShopWybranyFiltrDaty
			{
			get { return _dhlParcelShopWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _dhlParcelShopWybranyFiltrDaty, value ) )
					{
					return;
					}

				_dhlParcelShopWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.DhlParcelShopWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// DSV - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string DsvWybranyFiltrPobierania
			{
			get { return _dsvWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _dsvWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_dsvWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.DsvWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// DSV - wybrany filtr daty przesyłki.
		/// </summary>
		public string DsvWybranyFiltrDaty
			{
			get { return _dsvWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _dsvWybranyFiltrDaty, value ) )
					{
					return;
					}

				_dsvWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.DsvWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// GLS Czech Republic - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string GlsCzWybranyFiltrPobierania
			{
			get { return _glsCzWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _glsCzWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_glsCzWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.GlsCzWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// GLS Czech Republic - wybrany filtr daty przesyłki.
		/// </summary>
		public string GlsCzWybranyFiltrDaty
			{
			get { return _glsCzWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _glsCzWybranyFiltrDaty, value ) )
					{
					return;
					}

				_glsCzWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.GlsCzWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// GLS Germany - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string GlsDeWybranyFiltrPobierania
			{
			get { return _glsDeWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _glsDeWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_glsDeWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.GlsDeWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// GLS Germany - wybrany filtr daty przesyłki.
		/// </summary>
		public string GlsDeWybranyFiltrDaty
			{
			get { return _glsDeWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _glsDeWybranyFiltrDaty, value ) )
					{
					return;
					}

				_glsDeWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.GlsDeWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// Pharmalink - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string PharmalinkWybranyFiltrPobierania
			{
			get { return _pharmalinkWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _pharmalinkWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_pharmalinkWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.PharmalinkWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// Pharmalink - filtr daty przesyłki.
		/// </summary>
		public string PharmalinkFiltrDaty
			{
			get { return _pharmalinkFiltrDaty; }
			set
				{
				if ( string.Equals( _pharmalinkFiltrDaty, value ) )
					{
					return;
					}

				_pharmalinkFiltrDaty = value;
				this.OnPropertyChanged( jq.PharmalinkFiltrDaty );
				}
			}

		/// <summary>
		/// Raben - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string RabenWybranyFiltrPobierania
			{
			get { return _rabenWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _rabenWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_rabenWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.RabenWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// Raben - filtr daty przesyłki.
		/// </summary>
		public string RabenFiltrDaty
			{
			get { return _rabenFiltrDaty; }
			set
				{
				if ( string.Equals( _rabenFiltrDaty, value ) )
					{
					return;
					}

				_rabenFiltrDaty = value;
				this.OnPropertyChanged( jq.RabenFiltrDaty );
				}
			}

		/// <summary>
		/// Omnisell - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string OmnisellWybranyFiltrPobierania
			{
			get { return _omnisellWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _omnisellWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_omnisellWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.OmnisellWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// Omnisell - filtr daty przesyłki.
		/// </summary>
		public string OmnisellWybranyFiltrDaty
			{
			get { return _omnisellWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _omnisellWybranyFiltrDaty, value ) )
					{
					return;
					}

				_omnisellWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.OmnisellWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// PatronService - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string PatronServiceWybranyFiltrPobierania
			{
			get { return _patronServiceWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _patronServiceWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_patronServiceWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.PatronServiceWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// PatronService - filtr daty przesyłki.
		/// </summary>
		public string PatronServiceWybranyFiltrDaty
			{
			get { return _patronServiceWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _patronServiceWybranyFiltrDaty, value ) )
					{
					return;
					}

				_patronServiceWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.PatronServiceWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// Pekaes - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string PekaesWybranyFiltrPobierania
			{
			get { return _pekaesWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _pekaesWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_pekaesWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.PekaesWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// Pekaes - filtr daty przesyłki.
		/// </summary>
		public string PekaesWybranyFiltrDaty
			{
			get { return _pekaesWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _pekaesWybranyFiltrDaty, value ) )
					{
					return;
					}

				_pekaesWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.PekaesWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// PostInt - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string PostIntWybranyFiltrPobierania
			{
			get { return _postIntWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _postIntWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_postIntWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.PostIntWybranyFiltrPobierania );
				}
			}
		/// <summary>
		/// PostInt - filtr daty przesyłki.
		/// </summary>
		public string PostIntWybranyFiltrDaty
			{
			get { return _postIntWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _postIntWybranyFiltrDaty, value ) )
					{
					return;
					}

				_postIntWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.PostIntWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// Swiat Przesylek - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string SwiatPrzesylekWybranyFiltrPobierania
			{
			get { return _swiatPrzesylekWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _swiatPrzesylekWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_swiatPrzesylekWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.SwiatPrzesylekWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// Swiat Przesylek - filtr daty przesyłki.
		/// </summary>
		public string SwiatPrzesylekWybranyFiltrDaty
			{
			get { return _swiatPrzesylekWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _swiatPrzesylekWybranyFiltrDaty, value ) )
					{
					return;
					}

				_swiatPrzesylekWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.SwiatPrzesylekWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// Ups - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string UpsWybranyFiltrPobierania
			{
			get { return _upsWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _upsWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_upsWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.UpsWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// Ups - filtr daty przesyłki.
		/// </summary>
		public string UpsWybranyFiltrDaty
			{
			get { return _upsWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _upsWybranyFiltrDaty, value ) )
					{
					return;
					}

				_upsWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.UpsWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// Wza - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string WzaWybranyFiltrPobierania
			{
			get { return _wzaWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _wzaWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_wzaWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.WzaWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// Wza - filtr daty przesyłki.
		/// </summary>
		public string WzaWybranyFiltrDaty
			{
			get { return _wzaWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _wzaWybranyFiltrDaty, value ) )
					{
					return;
					}

				_wzaWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.WzaWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// Packeta filtr daty przesyłki.
		/// </summary>
		public string PacketaFiltrDaty
			{
			get { return _packetaFiltrDaty; }
			set
				{
				if ( string.Equals( _packetaFiltrDaty, value ) )
					{
					return;
					}

				_packetaFiltrDaty = value;
				this.OnPropertyChanged( jq.PacketaFiltrDaty );
				}
			}

		/// <summary>
		/// Packeta filtr przesyłki do pobrania.
		/// </summary>
		public string PacketaFiltrPobierania
			{
			get { return _packetaFiltrPobierania; }
			set
				{
				if ( string.Equals( _packetaFiltrPobierania, value ) )
					{
					return;
					}

				_packetaFiltrPobierania = value;
				this.OnPropertyChanged( jq.PacketaFiltrPobierania );
				}
			}

		/// <summary>
		/// Apaczka - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string ApaczkaWybranyFiltrPobierania
			{
			get { return _apaczkaWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _apaczkaWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_apaczkaWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.ApaczkaWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// Apaczka - wybrany filtr daty przesyłki.
		/// </summary>
		public string ApaczkaWybranyFiltrDaty
			{
			get { return _apaczkaWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _apaczkaWybranyFiltrDaty, value ) )
					{
					return;
					}

				_apaczkaWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.ApaczkaWybranyFiltrDaty );
				}
			}

		/// <summary>
		/// Inny przewoźnik - wybrany filtr pobierania przesyłek.
		/// </summary>
		public string InnyPrzewoznikWybranyFiltrPobierania
			{
			get { return _innyPrzewoznikWybranyFiltrPobierania; }
			set
				{
				if ( string.Equals( _innyPrzewoznikWybranyFiltrPobierania, value ) )
					{
					return;
					}

				_innyPrzewoznikWybranyFiltrPobierania = value;
				this.OnPropertyChanged( jq.InnyPrzewoznikWybranyFiltrPobierania );
				}
			}

		/// <summary>
		/// Inny przewoźnik - wybrany filtr daty przesyłki.
		/// </summary>
		public string InnyPrzewoznikWybranyFiltrDaty
			{
			get { return _innyPrzewoznikWybranyFiltrDaty; }
			set
				{
				if ( string.Equals( _innyPrzewoznikWybranyFiltrDaty, value ) )
					{
					return;
					}

				_innyPrzewoznikWybranyFiltrDaty = value;
				this.OnPropertyChanged( jq.InnyPrzewoznikWybranyFiltrDaty );
				}
			}

		#endregion

		#region metody

		/// <summary>
		/// Metoda zwraca referencję do obiektu modułu zawierającego filtry.
		/// </summary>
		/// <returns>Obiekt.</returns>
		public static FiltryAplikacji Odczytaj()
			{
			// The file is found by NAZWA_PLIKU in the common application location. Zapisz writes
			// to the same name and location, so the two calls must always change together, or
			// saved settings stop being read back.
			FiltryAplikacji filtry = Serializacja.DeSerializeObject<FiltryAplikacji>( NAZWA_PLIKU, MiejsceZapisu.Glowny );
			// A null result is replaced by a new instance, so callers never receive null from this
			// method. That instance carries only the constructor defaults: 300 for both Subiekt
			// intervals, and null, 0, false or brak everywhere else.
			if ( filtry == null )
				{
				// Going through the constructor here is what applies the 300 defaults. Returning
				// an object built without it would leave both Subiekt intervals at 0.
				filtry = new FiltryAplikacji();
				}

			return filtry;
			}

		/// <summary>
		/// Metoda zapisuje filtry aplikacji do pliku.
		/// </summary>
		public void Zapisz()
			{
			// This overwrites the stored settings with the state of the whole instance. The
			// property setters only change memory and raise PropertyChanged, and nothing reaches
			// the file until this is called. A change made without a following Zapisz is lost when
			// the settings are next read with Odczytaj.
			Serializacja.SerializeObject<FiltryAplikacji>( this, NAZWA_PLIKU, MiejsceZapisu.Glowny );
			}
		#endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// The attribute applies to the delegate field the compiler generates behind the event.
		/// Serializers that honour NonSerialized therefore skip the subscribers. Without it,
		/// serializing the settings would also try to serialize every listening object, and could
		/// fail on subscriber types that are not serializable.
		/// </summary>
		[field : NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// This takes ready-made event arguments rather than a name. It is protected, so derived
		/// types can raise notifications through the same null-safe path.
		/// </summary>
		protected void OnPropertyChanged( PropertyChangedEventArgs eventArgs )
			{
			// The delegate is copied to a local before the null check. If a handler is removed on
			// another thread between the check and the call, the local still holds the invocation
			// list seen at the check, so the call cannot turn into a NullReferenceException.
			PropertyChangedEventHandler handler = this.PropertyChanged;
			// With no subscribers the delegate is null. This check skips the call instead of
			// throwing.
			if ( handler != null )
				{
				// Handlers run synchronously on the caller's thread, in subscription order. They
				// run after the backing field already holds the new value. If a handler throws,
				// the exception leaves the property setter with the field already changed.
				handler( this, eventArgs );
				}
			}

		#endregion INotifyPropertyChanged Members
		}
	}
