/*
 * Holds the bindable state of the Subiekt GT documents panel and the handlers that switch its
 * background services on and off. Each property setter skips equal values, stores the new one and
 * raises PropertyChanged for itself and for the command properties that depend on it, so bound
 * controls re-read those commands. Whether editing happens on scan depends on a license feature,
 * the persistent filter flag and the one-time flag that ProcesujKodyAkcji toggles. The Sfera
 * service lives in _sfera between PrzelaczSfereExecute and ZakonczSfere. Automatic fetching runs
 * on a System.Timers.Timer that hands each fetch to the UI dispatcher.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;
using DorvaTor.SUBIEKT_GT.SFERA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.VIEW;
using DorvaTor.VIEWMODEL;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
	public partial class DokumentySubiektGTViewModel : PanelBaseViewModel
	{
		// Backing fields of the properties below.
		private MetodyMenuKontekstowego _metodyMenuKontekstowego;
		private ObservableCollection<string> _filtryDaty;
		private FiltryAplikacji _filtry;
		private ObservableCollection<DokumentSubiektGT> _wyswietloneDokumenty;
		private ObservableCollection<DokumentSubiektGT> _zaznaczoneDokumenty;
		private DokumentSubiektGT _wybranyDokument;
		private ParametryWyszukiwaniaDokumentu _parametry;
		private string _filtrKodKreskowyTowaru;
		private string _numerListyMagazynowej;
		private int _numerListyMagazynowejLiczbaPobranych;
		private string _kodKreskowyNosnika;
		private int _kodKreskowyNosnikaLiczbaPobranych;
		private WidocznoscPolSubiektGt _ustawieniaWidocznosci;
		private bool _widocznoscZakresDat;
		private DateTime _dataOd;
		private DateTime _dataDo;
		/// <summary>
		/// Read by CzyEdycjaZeSkanu together with its own license switch, and flipped by the
		/// PPEDIT1 action code.
		/// </summary>
		private bool _czyEdycjaJednorazowa;
		private string _numerDokumentuDoKompletacji;
		private string _wiadomoscDoKommpletacji;
		private string _listDoTowaruKodKreskowy;
		private string _listDoTowaruWiadomosc;
		private ObservableCollection<MagazynSubiektGt> _dostepneMagazyny;
		private ObservableCollection<FlagaSubiektGt> _dostepneFlagi;
		private ObservableCollection<KategoriaSubiektGt> _dostepneKategorie;

		public MetodyMenuKontekstowego MetodyMenuKontekstowego
		{
			get
			{
				return this._metodyMenuKontekstowego;
			}
			set
			{
				// object.Equals returns true for two nulls and otherwise uses the type's Equals.
				// When the values match, nothing is raised, so assigning the same instance again
				// does not refresh any binding.
				if (object.Equals(this._metodyMenuKontekstowego, value))
				{
					return;
				}
				this._metodyMenuKontekstowego = value;
				base.OnPropertyChanged("MetodyMenuKontekstowego");
			}
		}

		public ObservableCollection<string> FiltryDaty
		{
			get
			{
				return this._filtryDaty;
			}
			set
			{
				if (object.Equals(this._filtryDaty, value))
				{
					return;
				}
				this._filtryDaty = value;
				base.OnPropertyChanged("FiltryDaty");
			}
		}

		/// <summary>
		/// Replacing the filter object re-raises every command property that reads its flags, so
		/// automatic fetching, date-filter visibility and the export commands are re-evaluated
		/// against the new settings. Flags changed inside the same instance do not pass through
		/// this setter.
		/// </summary>
		public FiltryAplikacji Filtry
		{
			get
			{
				return this._filtry;
			}
			set
			{
				if (object.Equals(this._filtry, value))
				{
					return;
				}
				this._filtry = value;
				base.OnPropertyChanged("PrzelaczAutomatycznePobieranie");
				base.OnPropertyChanged("ZmienWidocznoscFiltraDaty");
				base.OnPropertyChanged("PobierzDokumenty");
				base.OnPropertyChanged("PobierzInformacjeOLiscieMagazynowejWyswietl");
				base.OnPropertyChanged("PobierzInformacjeONosnikuWyswietl");
				base.OnPropertyChanged("PrzygotujListyZbiorczo");
				base.OnPropertyChanged("EksportWybranego");
				base.OnPropertyChanged("EksportWybranegoEdycja");
				base.OnPropertyChanged("EksportPaczkiPoNumerzePelnym");
				base.OnPropertyChanged("EksportPaczkiPoNumerzeKolejnym");
				base.OnPropertyChanged("EksportPaczkiPoNumerzeOryginalu");
				base.OnPropertyChanged("EksportPaczkiPoPodtytule");
				base.OnPropertyChanged("UruchomKompletacjeZeSkanu");
				base.OnPropertyChanged("UruchomKompletacje");
				base.OnPropertyChanged("PolaczZaznaczoneDokumenty");
				base.OnPropertyChanged("UruchomListDoTowaru");
				base.OnPropertyChanged("Filtry");
			}
		}

		/// <summary>
		/// ObservableCollection does not override Equals, so this check compares references. Adding
		/// or removing items in the current collection raises none of these notifications; only
		/// assigning a different collection does.
		/// </summary>
		public ObservableCollection<DokumentSubiektGT> WyswietloneDokumenty
		{
			get
			{
				return this._wyswietloneDokumenty;
			}
			set
			{
				if (object.Equals(this._wyswietloneDokumenty, value))
				{
					return;
				}
				this._wyswietloneDokumenty = value;
				base.OnPropertyChanged("PrzelaczAutomatycznePobieranie");
				base.OnPropertyChanged("PobierzDokumenty");
				base.OnPropertyChanged("PobierzInformacjeOLiscieMagazynowejWyswietl");
				base.OnPropertyChanged("PobierzInformacjeONosnikuWyswietl");
				base.OnPropertyChanged("PrzygotujListyZbiorczo");
				base.OnPropertyChanged("EksportWybranego");
				base.OnPropertyChanged("EksportWybranegoEdycja");
				base.OnPropertyChanged("EksportPaczkiPoNumerzePelnym");
				base.OnPropertyChanged("EksportPaczkiPoNumerzeKolejnym");
				base.OnPropertyChanged("EksportPaczkiPoNumerzeOryginalu");
				base.OnPropertyChanged("EksportPaczkiPoPodtytule");
				base.OnPropertyChanged("UruchomKompletacjeZeSkanu");
				base.OnPropertyChanged("UruchomKompletacje");
				base.OnPropertyChanged("PolaczZaznaczoneDokumenty");
				base.OnPropertyChanged("IgnorujDokumentyZbiorczo");
				base.OnPropertyChanged("UsunIgnorowanieZbiorczo");
				base.OnPropertyChanged("RealizujZamowienie");
				base.OnPropertyChanged("RealizujZamowienieZbiorczo");
				base.OnPropertyChanged("ZapiszNumerListuZbiorczo");
				base.OnPropertyChanged("WykonajKrokiPoEksporcieDlaWybranego");
				base.OnPropertyChanged("UruchomListDoTowaru");
				base.OnPropertyChanged("WyslaniePowiadomienDoDokumentowZbiorczoBezDokumentu");
				base.OnPropertyChanged("WyslaniePowiadomienDoDokumentowZbiorczoZDokumentem");
				base.OnPropertyChanged("WyslaniePowiadomienDoDokumentowZbiorczoZDokumentemKoncowym");
				base.OnPropertyChanged("WyswietloneDokumenty");
			}
		}

		/// <summary>
		/// Only the bulk operations that act on the selection are re-queried here. Commands that
		/// act on one document follow WybranyDokument instead.
		/// </summary>
		public ObservableCollection<DokumentSubiektGT> ZaznaczoneDokumenty
		{
			get
			{
				return this._zaznaczoneDokumenty;
			}
			set
			{
				if (object.Equals(this._zaznaczoneDokumenty, value))
				{
					return;
				}
				this._zaznaczoneDokumenty = value;
				base.OnPropertyChanged("PrzygotujListyZbiorczo");
				base.OnPropertyChanged("PolaczZaznaczoneDokumenty");
				base.OnPropertyChanged("RealizujZamowienieZbiorczo");
				base.OnPropertyChanged("WyslaniePowiadomienDoDokumentowZbiorczoBezDokumentu");
				base.OnPropertyChanged("WyslaniePowiadomienDoDokumentowZbiorczoZDokumentem");
				base.OnPropertyChanged("WyslaniePowiadomienDoDokumentowZbiorczoZDokumentemKoncowym");
				base.OnPropertyChanged("ZaznaczoneDokumenty");
			}
		}

		/// <summary>
		/// Drives the commands that act on the current document, such as export, printing from
		/// Sfera, ignoring and notifications. They are re-queried whenever the current row changes,
		/// including when it becomes null.
		/// </summary>
		public DokumentSubiektGT WybranyDokument
		{
			get
			{
				return this._wybranyDokument;
			}
			set
			{
				if (object.Equals(this._wybranyDokument, value))
				{
					return;
				}
				this._wybranyDokument = value;
				base.OnPropertyChanged("PrzelaczAutomatycznePobieranie");
				base.OnPropertyChanged("PobierzDokumenty");
				base.OnPropertyChanged("PobierzInformacjeOLiscieMagazynowejWyswietl");
				base.OnPropertyChanged("PobierzInformacjeONosnikuWyswietl");
				base.OnPropertyChanged("EksportWybranego");
				base.OnPropertyChanged("EksportWybranegoEdycja");
				base.OnPropertyChanged("DrukujDokumentZeSfery");
				base.OnPropertyChanged("UruchomKompletacjeZeSkanu");
				base.OnPropertyChanged("UruchomKompletacje");
				base.OnPropertyChanged("IgnorujDokument");
				base.OnPropertyChanged("UsunIgnorowanie");
				base.OnPropertyChanged("RealizujZamowienie");
				base.OnPropertyChanged("WykonajKrokiPoEksporcieDlaWybranego");
				base.OnPropertyChanged("WyslijPowiadomienieBezDokumentu");
				base.OnPropertyChanged("WyslijPowiadomienieZDokumentemWybranym");
				base.OnPropertyChanged("WyslijPowiadomienieZDokumentemKoncowym");
				base.OnPropertyChanged("WybranyDokument");
			}
		}

		/// <summary>
		/// Replacing the search parameters re-queries fetching and the package export commands that
		/// read them.
		/// </summary>
		public ParametryWyszukiwaniaDokumentu Parametry
		{
			get
			{
				return this._parametry;
			}
			set
			{
				if (object.Equals(this._parametry, value))
				{
					return;
				}
				this._parametry = value;
				base.OnPropertyChanged("PrzelaczAutomatycznePobieranie");
				base.OnPropertyChanged("PobierzDokumenty");
				base.OnPropertyChanged("PobierzInformacjeOLiscieMagazynowejWyswietl");
				base.OnPropertyChanged("PobierzInformacjeONosnikuWyswietl");
				base.OnPropertyChanged("EksportPaczkiPoNumerzePelnym");
				base.OnPropertyChanged("EksportPaczkiPoNumerzeKolejnym");
				base.OnPropertyChanged("EksportPaczkiPoNumerzeOryginalu");
				base.OnPropertyChanged("EksportPaczkiPoPodtytule");
				base.OnPropertyChanged("UruchomKompletacjeZeSkanu");
				base.OnPropertyChanged("Parametry");
			}
		}

		/// <summary>
		/// string.Equals is ordinal and case-sensitive and treats two nulls as equal. Typing "ABC"
		/// after "abc" counts as a change, and so does switching from null to an empty string.
		/// </summary>
		public string FiltrKodKreskowyTowaru
		{
			get
			{
				return this._filtrKodKreskowyTowaru;
			}
			set
			{
				if (string.Equals(this._filtrKodKreskowyTowaru, value))
				{
					return;
				}
				this._filtrKodKreskowyTowaru = value;
				base.OnPropertyChanged("PrzelaczAutomatycznePobieranie");
				base.OnPropertyChanged("PobierzDokumenty");
				base.OnPropertyChanged("PobierzInformacjeOLiscieMagazynowejWyswietl");
				base.OnPropertyChanged("PobierzInformacjeONosnikuWyswietl");
				base.OnPropertyChanged("UruchomKompletacjeZeSkanu");
				base.OnPropertyChanged("FiltrKodKreskowyTowaru");
			}
		}

		/// <summary>
		/// Raises both the command that fetches list information and the one that displays it,
		/// since both read this number.
		/// </summary>
		public string NumerListyMagazynowej
		{
			get
			{
				return this._numerListyMagazynowej;
			}
			set
			{
				if (string.Equals(this._numerListyMagazynowej, value))
				{
					return;
				}
				this._numerListyMagazynowej = value;
				base.OnPropertyChanged("PobierzInformacjeOLiscieMagazynowej");
				base.OnPropertyChanged("PobierzInformacjeOLiscieMagazynowejWyswietl");
				base.OnPropertyChanged("NumerListyMagazynowej");
			}
		}

		/// <summary>
		/// No command depends on the count, so only its own name is raised.
		/// </summary>
		public int NumerListyMagazynowejLiczbaPobranych
		{
			get
			{
				return this._numerListyMagazynowejLiczbaPobranych;
			}
			set
			{
				if (this._numerListyMagazynowejLiczbaPobranych == value)
				{
					return;
				}
				this._numerListyMagazynowejLiczbaPobranych = value;
				base.OnPropertyChanged("NumerListyMagazynowejLiczbaPobranych");
			}
		}

		/// <summary>
		/// A carrier barcode affects WyczyscNosnik and nearly every export and completion command,
		/// so entering or clearing it re-queries all of them.
		/// </summary>
		public string KodKreskowyNosnika
		{
			get
			{
				return this._kodKreskowyNosnika;
			}
			set
			{
				if (string.Equals(this._kodKreskowyNosnika, value))
				{
					return;
				}
				this._kodKreskowyNosnika = value;
				base.OnPropertyChanged("PobierzInformacjeONosniku");
				base.OnPropertyChanged("PobierzInformacjeONosnikuWyswietl");
				base.OnPropertyChanged("WyczyscNosnik");
				base.OnPropertyChanged("PrzygotujListyZbiorczo");
				base.OnPropertyChanged("EksportWybranego");
				base.OnPropertyChanged("EksportWybranegoEdycja");
				base.OnPropertyChanged("EksportPaczkiPoNumerzePelnym");
				base.OnPropertyChanged("EksportPaczkiPoNumerzeKolejnym");
				base.OnPropertyChanged("EksportPaczkiPoNumerzeOryginalu");
				base.OnPropertyChanged("EksportPaczkiPoPodtytule");
				base.OnPropertyChanged("UruchomKompletacjeZeSkanu");
				base.OnPropertyChanged("UruchomKompletacje");
				base.OnPropertyChanged("WykonajKrokiPoEksporcieDlaWybranego");
				base.OnPropertyChanged("UruchomListDoTowaru");
				base.OnPropertyChanged("KodKreskowyNosnika");
			}
		}

		public int KodKreskowyNosnikaLiczbaPobranych
		{
			get
			{
				return this._kodKreskowyNosnikaLiczbaPobranych;
			}
			set
			{
				if (this._kodKreskowyNosnikaLiczbaPobranych == value)
				{
					return;
				}
				this._kodKreskowyNosnikaLiczbaPobranych = value;
				base.OnPropertyChanged("KodKreskowyNosnikaLiczbaPobranych");
			}
		}

		/// <summary>
		/// Only the command that opens the visibility configuration depends on these settings.
		/// </summary>
		public WidocznoscPolSubiektGt UstawieniaWidocznosci
		{
			get
			{
				return this._ustawieniaWidocznosci;
			}
			set
			{
				if (object.Equals(this._ustawieniaWidocznosci, value))
				{
					return;
				}
				this._ustawieniaWidocznosci = value;
				base.OnPropertyChanged("OtworzKonfiguracjeUstawienWidocznosci");
				base.OnPropertyChanged("UstawieniaWidocznosci");
			}
		}

		public bool WidocznoscZakresDat
		{
			get
			{
				return this._widocznoscZakresDat;
			}
			set
			{
				if (this._widocznoscZakresDat == value)
				{
					return;
				}
				this._widocznoscZakresDat = value;
				base.OnPropertyChanged("WidocznoscZakresDat");
			}
		}

		/// <summary>
		/// DateTime.Equals compares ticks only and ignores Kind, so the same value with a different
		/// Kind raises no notifications.
		/// </summary>
		public DateTime DataOd
		{
			get
			{
				return this._dataOd;
			}
			set
			{
				if (DateTime.Equals(this._dataOd, value))
				{
					return;
				}
				this._dataOd = value;
				base.OnPropertyChanged("PrzelaczAutomatycznePobieranie");
				base.OnPropertyChanged("ZmienWidocznoscFiltraDaty");
				base.OnPropertyChanged("PobierzDokumenty");
				base.OnPropertyChanged("PobierzInformacjeOLiscieMagazynowejWyswietl");
				base.OnPropertyChanged("PobierzInformacjeONosnikuWyswietl");
				base.OnPropertyChanged("UruchomKompletacjeZeSkanu");
				base.OnPropertyChanged("DataOd");
			}
		}

		public DateTime DataDo
		{
			get
			{
				return this._dataDo;
			}
			set
			{
				if (DateTime.Equals(this._dataDo, value))
				{
					return;
				}
				this._dataDo = value;
				base.OnPropertyChanged("PrzelaczAutomatycznePobieranie");
				base.OnPropertyChanged("ZmienWidocznoscFiltraDaty");
				base.OnPropertyChanged("PobierzDokumenty");
				base.OnPropertyChanged("PobierzInformacjeOLiscieMagazynowejWyswietl");
				base.OnPropertyChanged("PobierzInformacjeONosnikuWyswietl");
				base.OnPropertyChanged("UruchomKompletacjeZeSkanu");
				base.OnPropertyChanged("DataDo");
			}
		}

		/// <summary>
		/// The package export commands read this flag, so they are re-queried when it flips.
		/// </summary>
		public bool CzyEdycjaJednorazowa
		{
			get
			{
				return this._czyEdycjaJednorazowa;
			}
			set
			{
				if (this._czyEdycjaJednorazowa == value)
				{
					return;
				}
				this._czyEdycjaJednorazowa = value;
				base.OnPropertyChanged("EksportPaczkiPoNumerzePelnym");
				base.OnPropertyChanged("EksportPaczkiPoNumerzeKolejnym");
				base.OnPropertyChanged("EksportPaczkiPoNumerzeOryginalu");
				base.OnPropertyChanged("EksportPaczkiPoPodtytule");
				base.OnPropertyChanged("CzyEdycjaJednorazowa");
			}
		}

		/// <summary>
		/// Decides in three steps. Without the base license feature it is false. Otherwise the
		/// persistent filter flag wins. Otherwise the one-time flag counts only if its own license
		/// feature is also on. Example: base feature on, filter flag off, one-time feature on and
		/// CzyEdycjaJednorazowa true gives true; the same with the one-time feature off gives
		/// false.
		/// </summary>
		public bool CzyEdycjaZeSkanu()
		{
			if (!AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtEdycjaListuPrzySkanie)
			{
				return false;
			}
			if (Filtry.EdycjaPrzySkanachSubiektGt)
			{
				return true;
			}
			if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtEdycjaJednorazowaPrzySkanie && CzyEdycjaJednorazowa)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Checks the code against KodyAkcji first, so an unknown code fails with one message. A
		/// code that is listed but has no case here fails in default with another. Each handled
		/// code checks its license feature and then flips a flag, so scanning PPEDIT twice returns
		/// the filter flag to its previous value.
		/// </summary>
		public void ProcesujKodyAkcji(string kodAkcji)
		{
			if (!KodyAkcji.Contains(kodAkcji))
			{
				throw new InvalidOperationException("Podany kod: '" + kodAkcji + "' nie jest kodem akcji panelu");
			}
			switch (kodAkcji)
			{
			case "PPEDIT":
				if (!AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtEdycjaListuPrzySkanie)
				{
					throw new InvalidOperationException("Funkcja edycji przy skanie nie jest dostępna w tej wersji produktu");
				}
				// Flips the persistent flag on the shared filter object, which CzyEdycjaZeSkanu
				// checks before the one-time flag.
				Filtry.EdycjaPrzySkanachSubiektGt = !Filtry.EdycjaPrzySkanachSubiektGt;
				break;
			case "PPEDIT1":
				if (!AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtEdycjaJednorazowaPrzySkanie)
				{
					throw new InvalidOperationException("Funkcja edycji jednorazowej nie jest dostępna w tej wersji produktu");
				}
				// Going through the property setter rather than the field raises notifications for
				// the package export commands.
				CzyEdycjaJednorazowa = !CzyEdycjaJednorazowa;
				break;
			default:
				throw new InvalidOperationException("Brak obsługi kodu akcji: " + kodAkcji);
			}
		}

		/// <summary>
		/// Only the scan-driven completion command reads this number.
		/// </summary>
		public string NumerDokumentuDoKompletacji
		{
			get
			{
				return this._numerDokumentuDoKompletacji;
			}
			set
			{
				if (string.Equals(this._numerDokumentuDoKompletacji, value))
				{
					return;
				}
				this._numerDokumentuDoKompletacji = value;
				base.OnPropertyChanged("UruchomKompletacjeZeSkanu");
				base.OnPropertyChanged("NumerDokumentuDoKompletacji");
			}
		}

		public string WiadomoscDoKommpletacji
		{
			get
			{
				return this._wiadomoscDoKommpletacji;
			}
			set
			{
				if (string.Equals(this._wiadomoscDoKommpletacji, value))
				{
					return;
				}
				this._wiadomoscDoKommpletacji = value;
				base.OnPropertyChanged("WiadomoscDoKommpletacji");
			}
		}

		/// <summary>
		/// Only UruchomListDoTowaru depends on this barcode, so it is the one command re-queried.
		/// </summary>
		public string ListDoTowaruKodKreskowy
		{
			get
			{
				return this._listDoTowaruKodKreskowy;
			}
			set
			{
				if (string.Equals(this._listDoTowaruKodKreskowy, value))
				{
					return;
				}
				this._listDoTowaruKodKreskowy = value;
				base.OnPropertyChanged("UruchomListDoTowaru");
				base.OnPropertyChanged("ListDoTowaruKodKreskowy");
			}
		}

		public string ListDoTowaruWiadomosc
		{
			get
			{
				return this._listDoTowaruWiadomosc;
			}
			set
			{
				if (string.Equals(this._listDoTowaruWiadomosc, value))
				{
					return;
				}
				this._listDoTowaruWiadomosc = value;
				base.OnPropertyChanged("ListDoTowaruWiadomosc");
			}
		}

		/// <summary>
		/// The warehouse, flag and category lists raise only their own names; no command in this
		/// part depends on them.
		/// </summary>
		public ObservableCollection<MagazynSubiektGt> DostepneMagazyny
		{
			get
			{
				return this._dostepneMagazyny;
			}
			set
			{
				if (object.Equals(this._dostepneMagazyny, value))
				{
					return;
				}
				this._dostepneMagazyny = value;
				base.OnPropertyChanged("DostepneMagazyny");
			}
		}

		public ObservableCollection<FlagaSubiektGt> DostepneFlagi
		{
			get
			{
				return this._dostepneFlagi;
			}
			set
			{
				if (object.Equals(this._dostepneFlagi, value))
				{
					return;
				}
				this._dostepneFlagi = value;
				base.OnPropertyChanged("DostepneFlagi");
			}
		}

		public ObservableCollection<KategoriaSubiektGt> DostepneKategorie
		{
			get
			{
				return this._dostepneKategorie;
			}
			set
			{
				if (object.Equals(this._dostepneKategorie, value))
				{
					return;
				}
				this._dostepneKategorie = value;
				base.OnPropertyChanged("DostepneKategorie");
			}
		}

		/// <summary>
		/// True only when a service is held and it reports itself running. A service still held in
		/// _sfera that has stopped running reads as false.
		/// </summary>
		public bool CzyJestSfera
		{
			get
			{
				if (_sfera != null && _sfera.CzyJestSfera())
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Returns the held service when it is running. Otherwise it builds a separate instance
		/// from the current connection settings and stored Sfera credentials, without the fourth
		/// argument that PrzelaczSfereExecute passes. That instance is not stored in _sfera, so
		/// ZakonczSfere does not end it, and a later call builds another one.
		/// </summary>
		public SferaGtService GetSfera()
		{
			if (CzyJestSfera)
			{
				return _sfera;
			}
			return new SferaGtService(new BazaSybiektGT(_konfiguracjaPolaczenia), _set.Sfera.Uzytkownik, _set.Sfera.Haslo2);
		}

		/// <summary>
		/// Each read of this property builds a new RelayCommand. CanExecute always returns true, so
		/// the license check happens only when the command runs.
		/// </summary>
		public ICommand PrzelaczSfere
		{
			get
			{
				return new RelayCommand(delegate
				{
					PrzelaczSfereExecute();
				}, delegate
				{
					return CanPrzelaczSfereExecute();
				});
			}
		}

		public bool CanPrzelaczSfereExecute()
		{
			return true;
		}

		/// <summary>
		/// Clearing the field after ending makes CzyJestSfera false and lets PrzelaczSfereExecute
		/// start a new service next time. With nothing held, the call does nothing.
		/// </summary>
		public void ZakonczSfere()
		{
			if (_sfera != null)
			{
				_sfera.ZakonczSfere();
				_sfera = null;
			}
		}

		/// <summary>
		/// Works as a toggle. If the license feature is missing, it shows an info message. If a
		/// service is held, it ends it. Otherwise it creates and starts a new one.
		/// </summary>
		public void PrzelaczSfereExecute()
		{
			if (!AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtRezerwacjaSfery)
			{
				BrakWWersji.Info(_messageService);
				return;
			}
			// Also checking _sfera means a held service that no longer reports running is ended
			// and cleared, not replaced while still referenced.
			if (CzyJestSfera || _sfera != null)
			{
				ZakonczSfere();
				return;
			}
			_sfera = new SferaGtService(new BazaSybiektGT(_konfiguracjaPolaczenia), _set.Sfera.Uzytkownik, _set.Sfera.Haslo2, true);
			try
			{
				_sfera.UruchomSfereWTle();
			}
			catch (Exception ex)
			{
				WyswietlenieBleduService.Wyswietl(ex);
				// Clearing the field on failure keeps CzyJestSfera false, so the next toggle tries
				// to start again instead of ending a service that never started.
				_sfera = null;
			}
		}

		public ICommand PrzelaczAutomatycznePobieranie
		{
			get
			{
				return new RelayCommand(delegate
				{
					PrzelaczAutomatycznePobieranieExecute();
				}, () => true);
			}
		}

		/// <summary>
		/// Filtry.SubiektGtAutomatyczneOdswiezanie holds the on/off state, and the timer does the
		/// periodic work.
		/// </summary>
		public void PrzelaczAutomatycznePobieranieExecute()
		{
			if (!AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtAutomatycznePobieranieDokumentow)
			{
				// Without the license feature the flag is forced off, so the toggle reads as off
				// even if the flag had been set.
				Filtry.SubiektGtAutomatyczneOdswiezanie = false;
				_messageService.Show("Funkcja automatycznego pobierania dokumentów nie jest dostępna w tej wersji programu", "Automatyczne pobieranie", MessageBoxButton.OK, MessageBoxImage.Hand);
				return;
			}
			if (!Filtry.SubiektGtAutomatyczneOdswiezanie)
			{
				// The timer is created before the flag is set. If creation throws, for example on
				// a zero interval, the flag stays off.
				WlaczAutomatycznePobieranieDokumentow();
				Filtry.SubiektGtAutomatyczneOdswiezanie = true;
			}
			else
			{
				if (_automatycznePobieranieDokumentowTimer != null)
				{
					// Enabled is cleared before disposal so
					// CzyAutomatycznePobieranieDokumentowWlaczone reads false for this timer. The
					// field still refers to the disposed timer until a new one is created.
					_automatycznePobieranieDokumentowTimer.Enabled = false;
					_automatycznePobieranieDokumentowTimer.Stop();
					_automatycznePobieranieDokumentowTimer.Dispose();
				}
				Filtry.SubiektGtAutomatyczneOdswiezanie = false;
			}
		}

		/// <summary>
		/// Reports on when the filter flag is set or a timer is enabled. The Elapsed handler
		/// disables the timer during a fetch, so in that window only the flag keeps this true.
		/// </summary>
		private bool CzyAutomatycznePobieranieDokumentowWlaczone()
		{
			if (Filtry.SubiektGtAutomatyczneOdswiezanie || (_automatycznePobieranieDokumentowTimer != null && _automatycznePobieranieDokumentowTimer.Enabled))
			{
				return true;
			}
			return false;
		}

		private void WlaczAutomatycznePobieranieDokumentow()
		{
			// The setting is in seconds, so 30 gives 30000 ms. System.Timers.Timer throws
			// ArgumentException for an interval of zero or less, so a setting of 0 makes this call
			// throw. Settings above 2147483 overflow the int product.
			int interval = Filtry.SubiektGtAutomatyczneOdswiezanieInterwal * 1000;
			// Each call stores a new timer in the field; switching off in
			// PrzelaczAutomatycznePobieranieExecute is what stops the current one.
			_automatycznePobieranieDokumentowTimer = new System.Timers.Timer(interval);
			_automatycznePobieranieDokumentowTimer.Elapsed += AutomatycznePobieranieDokumentow_Elapsed;
			// AutoReset keeps the ticks repeating, while the Elapsed handler still stops and
			// restarts the timer around each fetch.
			_automatycznePobieranieDokumentowTimer.AutoReset = true;
			_automatycznePobieranieDokumentowTimer.Enabled = true;
		}

		/// <summary>
		/// Runs on a thread-pool thread, not the UI thread, because System.Timers.Timer raises
		/// Elapsed there, so the fetch is handed to the UI dispatcher. The timer is stopped for the
		/// duration of the fetch so a slow fetch cannot overlap the next tick, and it is restarted
		/// afterwards. If PobierzDokumentyExecute
		/// throws, the restart below is skipped and automatic fetching stops silently.
		/// </summary>
		private void AutomatycznePobieranieDokumentow_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			_automatycznePobieranieDokumentowTimer.Stop();
			_automatycznePobieranieDokumentowTimer.Enabled = false;
			if (CanPobierzDokumentyExecute())
			{
				// CanPobierzDokumentyExecute is evaluated on the pool thread before switching.
				// Invoke blocks this thread until the fetch finishes on the UI thread, which is
				// why the restart below waits for the fetch.
				Application.Current.Dispatcher.Invoke(PobierzDokumentyExecute);
			}
			_automatycznePobieranieDokumentowTimer.Enabled = true;
			_automatycznePobieranieDokumentowTimer.Start();
		}

		/// <summary>
		/// CanExecute always returns true, so the connection settings can be opened in any state of
		/// the panel.
		/// </summary>
		public ICommand WyswietlUstawieniaPolaczenia
		{
			get
			{
				return new RelayCommand(delegate
				{
					WyswietlUstawieniaPolaczeniaExecute();
				}, () => CanWyswietlUstawieniaPolaczeniaExecute());
			}
		}

		public bool CanWyswietlUstawieniaPolaczeniaExecute()
		{
			return true;
		}

		/// <summary>
		/// Starts from the stored connection settings. Only when they are incomplete does it look
		/// for the Subiekt GT configuration file and offer its values. It then opens the settings
		/// dialog with whichever configuration it ended up with.
		/// </summary>
		public void WyswietlUstawieniaPolaczeniaExecute()
		{
			KonfiguracjaBazySubiektGT konfiguracjaBazySubiektGT = KonfiguracjaBazySubiektGT.Odczytaj();
			if (!konfiguracjaBazySubiektGT.WeryfikujWypelnienei())
			{
				// When this file is absent, the dialog opens with the stored, incomplete settings.
				string sciezkaPlikuKonfiguracji = "C:\\ProgramData\\InsERT\\InsERT GT\\Subiekt.xml";
				if (File.Exists(sciezkaPlikuKonfiguracji))
				{
					try
					{
						// The file is parsed before the user is asked. A malformed file is logged
						// by the catch, the question is never shown and the stored configuration
						// is kept; answering No also keeps it.
						PlikCfgSubiektaGt plikCfgSubiektaGt = SerializacjaXml.DeSerializeObjectFromString<PlikCfgSubiektaGt>(File.ReadAllText(sciezkaPlikuKonfiguracji));
						if (_messageService.Show("Odczytano dane połączenia z pliku konfiguracyjnego Subiekta GT. Czy załadować?", "Konfiguracja", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
						{
							konfiguracjaBazySubiektGT = plikCfgSubiektaGt.Konwertuj();
						}
					}
					catch (Exception exception)
					{
						Loger.Instance.ZalogujBlad(exception);
					}
				}
			}
			// ShowDialog blocks until the window is closed, so the connection refresh below runs
			// only after the dialog ends.
			new UstawieniaBazyVIEW(new UstawieniaBazyVIEWModel(new BazaSybiektGT(konfiguracjaBazySubiektGT))
			{
				CzyIdPomocy = true,
				IdPomocy = "SubiektGT-ust-polaczenie"
			}).ShowDialog();
			OdswiezPolaczenieDoSubiekta();
		}

		/// <summary>
		/// CanExecute always returns true, so the general settings window is available regardless
		/// of the panel's state.
		/// </summary>
		public ICommand WyswietlUstawienia
		{
			get
			{
				return new RelayCommand(delegate
				{
					WyswietlUstawieniaExecute();
				}, () => true);
			}
		}
	}
}
