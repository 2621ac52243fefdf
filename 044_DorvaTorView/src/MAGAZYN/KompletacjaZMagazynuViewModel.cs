using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.MAGAZYN;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA;
using DorvaTor.ModelSTD.MAGAZYN.PODJECIE;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.ModelSTD.MAGAZYN.STANY;
using DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.ENUMS;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.MODEL;
using DorvaTor.ModelSTD.WYDRUKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.MAGAZYN.OPERACJE;
using DorvaTor.View.WYDRUK_DEFINICJE.VIEWMODEL;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.WYJATKI;
using Window = System.Windows.Window;

namespace DorvaTor.View.MAGAZYN
{
    /// <summary>
    /// OnPropertyChanged and UstawIdPomocy are inherited from PanelBaseViewModel. IDisposable is
    /// implemented only to release the data source held in _zrodloDanych.
    /// </summary>
    public class KompletacjaZMagazynuViewModel : PanelBaseViewModel, IDisposable
    {
        /// <summary>
        /// Used to show every settings, state and report window. ShowWindow is followed by reading
        /// CzyZapisany on the same view model, so the code relies on the call returning only after
        /// the window closes.
        /// </summary>
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IBazaUstawien _bazaUstawien;
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        /// <summary>
        /// Supplies the report references shown in the report combo and, by id, the full definition
        /// whose bytes hold the report layout.
        /// </summary>
        private readonly IDefinicjeWydrukowRepository _definicjeWydrukkow;
        private readonly IEdycjaDefinicjiWydrukuRepository _edycjaDefinicjiWydruku;
        /// <summary>
        /// Lists the warehouse names, receives the chosen warehouse as context, and is disposed
        /// together with this view model.
        /// </summary>
        private readonly IZrodloPozycjiDoMagazynu _zrodloDanych;

	    /// <summary>
	    /// Passed to print definition lookups and to the operation and print definition windows, so
	    /// that they work on data for the same source.
	    /// </summary>
	    private Zrodlo _zrodlo;

        /// <summary>
        /// Performs every document and position query, state change and list print.
        /// OdczytajUstawienia is called on it after operation or scan-action settings are saved.
        /// </summary>
        private readonly ModulMagazyn _modul;
        private IHistoriaDaneUzytkownika _historiaUzytkownicy;
        /// <summary>
        /// Provides, for the current source, the permission function checked before each action,
        /// the help ids, the settings kinds used in profile lookups, the feature flags and the
        /// persisted filters.
        /// </summary>
        private readonly IUstawieniaModuluDlaZrodla _ustawieniaModuluDlaZrodla;
        /// <summary>
        /// The next three settings objects are cached here and reloaded only when their settings
        /// window reports CzyZapisany, so edits saved elsewhere are not seen until then.
        /// </summary>
        private UstawieniaWydrukuListyMagazynowejBase _ustawieniaWydrukuListyMagazynowej;
        private UstawieniaPodjecia _ustawieniaPodjecia;
        private MiejsceMagazynoweUstawienia _ustawieniaMiejscaMagazynowego;
        private Licencja _licencja;
        private PrzypisaneSkrotyKlawiszowe _skroty;

        /// <summary>
        /// Assignment order matters: UstawieniaZrodla must be set before its event is hooked,
        /// Filtry must be set before its date default is applied, and the warehouse refresh runs
        /// last because selecting a single warehouse raises notifications for commands that read
        /// the other fields.
        /// </summary>
        public KompletacjaZMagazynuViewModel(IWindowService windowService, IMessageBoxService messageService, FiltryAplikacji filtry,
            IZrodloPozycjiDoMagazynu zrodloDanych, ModulMagazyn modul, IBazaUstawien bazaUstawien, IBazaUstawienPlikowych bazaUstawienPlikowych,
            UstawieniaZrodlaKompletacjiZMagazynuBase ustawieniaZrodla, IHistoriaDaneUzytkownika historiaUzytkownicy, Zrodlo zrodlo,
            IDefinicjeWydrukowRepository definicjeWydrukkow, IEdycjaDefinicjiWydrukuRepository edycjaDefinicjiWydruku,
            IUstawieniaModuluDlaZrodla ustawieniaModuluDlaZrodla, Licencja licencja)
        {
            _windowService = windowService;
            _messageService = messageService;
            _modul = modul;
            _zrodloDanych = zrodloDanych;
            UstawieniaZrodla = ustawieniaZrodla;
            // Saving the source settings reloads the warehouse list, which is how the user
            // refreshes it, as the fetch error message tells them.
            UstawieniaZrodla.ZapisanoUstawienia += OnZmianaUstawienZrodla;
            _historiaUzytkownicy = historiaUzytkownicy;
            _bazaUstawien = bazaUstawien;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _zrodlo = zrodlo;
            _definicjeWydrukkow = definicjeWydrukkow;
            _edycjaDefinicjiWydruku = edycjaDefinicjiWydruku;
            _ustawieniaModuluDlaZrodla = ustawieniaModuluDlaZrodla;
            _licencja = licencja;
            // Filtry is the same object the settings provider holds; WyliczDateOdExecute and
            // ZmienWyswietlaneTabeleExecute assign it back so the choice is kept.
            Filtry = _ustawieniaModuluDlaZrodla.Filtry;
            FunkcjeWWersjach = _ustawieniaModuluDlaZrodla.GetFunkcjeWWersjach();
            UstawIdPomocy(_ustawieniaModuluDlaZrodla.PomocModul);
            UstawieniaWidocznosci = _ustawieniaModuluDlaZrodla.GetUstawieniaWidocznosci();
            Ustawienia = _ustawieniaModuluDlaZrodla.GetUstawieniaWyswietlania();
            _ustawieniaWydrukuListyMagazynowej = _ustawieniaModuluDlaZrodla.GetUstawieniaWydrukuListyMagazynowej();
            // Podjęcie settings and warehouse-place settings are read from the current profile
            // using the kinds the provider names for this source.
            _ustawieniaPodjecia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaPodjecia>(_ustawieniaModuluDlaZrodla.RodzajUstawieniaPodjecia);
            _ustawieniaMiejscaMagazynowego = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<MiejsceMagazynoweUstawienia>(_ustawieniaModuluDlaZrodla.RodzajUstawieniaMiejscaMagazynowego);
            // Starts from the licence's cached state so the flag has a value before verification
            // finishes; a null licence gives false.
            CzyLicencjaAktywna = _licencja?.CzyAktywna ?? false;
            // Verification runs off the constructor's thread. On success it refreshes available
            // functions, then the licence flag and FunkcjeWWersjach, whose setter re-raises the
            // settings command notifications. Any exception, including one from a null licence,
            // leaves the flag false.
            System.Threading.Thread weryfikacjaLicencji = new System.Threading.Thread(() =>
            {
                try
                {
                    _licencja.WeryfikujLicencje();
                    AdminPrefs.Instance.OdswiezDostepneFunkcjonalnosci();
                    CzyLicencjaAktywna = _licencja.CzyAktywna;
                    FunkcjeWWersjach = _ustawieniaModuluDlaZrodla.GetFunkcjeWWersjach();
                }
                catch (Exception)
                {
                    CzyLicencjaAktywna = false;
                }
            });
            weryfikacjaLicencji.Start();
            // Both selections start as empty, non-null collections so CanExecute checks and Any()
            // work before the first fetch.
            WybraneDokumenty = new ObservableCollection<DataRowView>();
            WybranePozycje = new ObservableCollection<DataRowView>();
            // Only print definitions of the Magazyn kind for this source are offered.
            WyswietloneReferencjeWydruku = _definicjeWydrukkow.GetReferencjeWydrukow(RodzajDefinicjiWydruku.Magazyn, zrodlo).ToObservableCollection();
            // This order is the dropdown order, and the same constants are the keys matched in
            // WyliczDateOdExecute.
            DostepneFiltryDat = new ObservableCollection<string> { Z_DZISIAJ, OD_WCZORAJ, Z_3_DNI, Z_7_DNI, Z_14_DNI, Z_30_DNI, Z_60_DNI, Z_ZAWSZE };
            // A blank persisted date filter falls back to "from yesterday". Any other persisted
            // value is kept even if it matches no constant, and WyliczDateOdExecute then maps it
            // to DateTime.MinValue.
            if (string.IsNullOrWhiteSpace(Filtry.FiltrDaty))
            {
                Filtry.FiltrDaty = OD_WCZORAJ;
            }
            // DataDo is today at midnight. DataOd keeps its default DateTime.MinValue until
            // WyliczDateOd runs, so a fetch made before that covers all dates up to today.
            DataDo = DateTime.Today;
            PrzypisaneSkrotyKlawiszowe skroty = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<PrzypisaneSkrotyKlawiszowe>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SkrotyKlawiszowe);
            Skroty = skroty;
            // Loads the warehouse list last, so a single available warehouse is selected only
            // after everything its notifications depend on is set.
            OdswiezDaneZeZrodla();
        }

        /// <summary>
        /// Raised by UstawieniaZrodla after its settings are saved; the sender and arguments are
        /// not used.
        /// </summary>
        private void OnZmianaUstawienZrodla(object sender, EventArgs e)
        {
            OdswiezDaneZeZrodla();
        }

        /// <summary>
        /// Replaces the whole list on each call. With exactly one warehouse, for example ["A"],
        /// WybranyMagazyn becomes "A". With zero or several, the previous selection stays as it
        /// was, even if it is no longer in the list.
        /// </summary>
        private void OdswiezDaneZeZrodla()
        {
            DostepneMagazyny = _zrodloDanych.GetMagazyny().ToObservableCollection();
            if (DostepneMagazyny.Count == 1)
            {
                WybranyMagazyn = DostepneMagazyny[0];
            }
        }

	    /// <summary>
	    /// Keyboard shortcuts from the current profile, exposed for binding. Like the other
	    /// properties here, it skips notification when the new value Equals the old.
	    /// </summary>
	    public PrzypisaneSkrotyKlawiszowe Skroty
        {
            get { return _skroty;  }
            set
            {
                if (Equals(_skroty, value)) return;
                _skroty = value;
                OnPropertyChanged(nameof(Skroty));
            }

        }

	    private KompletacjaZMagazynuUstawieniaBase _ustawienia;

	    /// <summary>
	    /// Display settings from the provider, bound by the view; nothing in this class reads them.
	    /// </summary>
	    public KompletacjaZMagazynuUstawieniaBase Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }


	    private UstawieniaZrodlaKompletacjiZMagazynuBase _ustawieniaZrodla;

	    /// <summary>
	    /// Source settings whose ZapisanoUstawienia event is subscribed in the constructor.
	    /// Replacing this object through the setter does not move that subscription to the new
	    /// instance.
	    /// </summary>
	    public UstawieniaZrodlaKompletacjiZMagazynuBase UstawieniaZrodla
        {
            get { return _ustawieniaZrodla; }
            set
            {
                if (Equals(_ustawieniaZrodla, value)) return;
                _ustawieniaZrodla = value;
                OnPropertyChanged(nameof(UstawieniaZrodla));
            }
        }

        private bool _czyLicencjaAktywna;
        /// <summary>
        /// Compares values directly, so repeated writes of the same result from the verification
        /// thread raise no change.
        /// </summary>
        public bool CzyLicencjaAktywna
        {
            get
            {
                return _czyLicencjaAktywna;
            }
            set
            {
                if (_czyLicencjaAktywna == value)
                    return;
                _czyLicencjaAktywna = value;
                OnPropertyChanged(nameof(CzyLicencjaAktywna));
            }
        }

        private FiltryMagazynu _filtry;
        /// <summary>
        /// Besides its own name, the setter names the commands that read the filter flags or the
        /// date filter, so bound buttons pick up a fresh command when the whole filter object is
        /// replaced.
        /// </summary>
        public FiltryMagazynu Filtry
        {
            get { return _filtry; }
            set
            {
                if (Equals(_filtry, value)) return;
                _filtry = value;
                OnPropertyChanged(nameof(WyliczDateOd));
                OnPropertyChanged(nameof(PobierzPozycje));
                OnPropertyChanged(nameof(ZmienWyswietlaneTabele));
                OnPropertyChanged(nameof(WyswietlListe));
                OnPropertyChanged(nameof(WyswietlDokument));
                OnPropertyChanged(nameof(Filtry));
            }
        }

        private FunkcjeWWersjachMagazyn _funkcjeWWersjach;
        /// <summary>
        /// Edition feature flags. The settings commands named here check these flags in their
        /// Execute, and the notifications make bindings rebuild them after licence verification
        /// updates the flags.
        /// </summary>
        public FunkcjeWWersjachMagazyn FunkcjeWWersjach
        {
            get { return _funkcjeWWersjach; }
            set
            {
                if (Equals(_funkcjeWWersjach, value)) return;
                _funkcjeWWersjach = value;
                OnPropertyChanged(nameof(OtworzUstawieniaOperacji));
                OnPropertyChanged(nameof(OtworzDefinicjeWydrukow));
                OnPropertyChanged(nameof(OtworzUstawieniaPodjecia));
                OnPropertyChanged(nameof(UstawieniaMiejscaMagazynowego));
                OnPropertyChanged(nameof(FunkcjeWWersjach));
            }
        }

        private UstawieniaWidocznosciMagazynBase _ustawieniaWidocznosci;
        /// <summary>
        /// A new value here comes from the visibility window after a save. The notification for
        /// OtworzUstawieniaWidocznosci refreshes the command that passes this object to that
        /// window.
        /// </summary>
        public UstawieniaWidocznosciMagazynBase UstawieniaWidocznosci
        {
            get { return _ustawieniaWidocznosci; }
            set
            {
                if (Equals(_ustawieniaWidocznosci, value)) return;
                _ustawieniaWidocznosci = value;
                OnPropertyChanged(nameof(OtworzUstawieniaWidocznosci));
                OnPropertyChanged(nameof(UstawieniaWidocznosci));
            }
        }

        #region dostepne wartosci

	    private ObservableCollection<string> _dostepneFiltryDat;
	    /// <summary>
	    /// Filled once in the constructor with the date filter constants, in display order.
	    /// </summary>
	    public ObservableCollection<string> DostepneFiltryDat
        {
            get { return _dostepneFiltryDat; }
            set
            {
                if (Equals(_dostepneFiltryDat, value)) return;
                _dostepneFiltryDat = value;
                OnPropertyChanged(nameof(DostepneFiltryDat));
            }
        }

		

		#endregion

		#region wybrane wartosci

	    private DateTime _dataOd;

	    /// <summary>
	    /// The lower bound of the fetch range. Changing it re-raises every command that fetches
	    /// documents or changes their state, even though their CanExecute does not read the date.
	    /// </summary>
	    public DateTime DataOd
        {
            get { return _dataOd; }
            set
            {
                if (Equals(_dataOd, value)) return;
                _dataOd = value;
                OnPropertyChanged(nameof(PobierzDokumenmty));
                OnPropertyChanged(nameof(PodejmijDokumenty));
                OnPropertyChanged(nameof(ZmienStanDokumentu));
                OnPropertyChanged(nameof(UsunStanDokumentu));
                OnPropertyChanged(nameof(ZmienStanDokumentow));
                OnPropertyChanged(nameof(UsunStanDokumentow));
                OnPropertyChanged(nameof(DataOd));
            }
        }

	    private DateTime _dataDo;

	    /// <summary>
	    /// The upper bound passed to the module fetch; this class sets it only once, to today, in
	    /// the constructor.
	    /// </summary>
	    public DateTime DataDo
        {
            get { return _dataDo; }
            set
            {
                if (Equals(_dataDo, value)) return;
                _dataDo = value;
                OnPropertyChanged(nameof(PobierzDokumenmty));
                OnPropertyChanged(nameof(PodejmijDokumenty));
                OnPropertyChanged(nameof(ZmienStanDokumentu));
                OnPropertyChanged(nameof(UsunStanDokumentu));
                OnPropertyChanged(nameof(ZmienStanDokumentow));
                OnPropertyChanged(nameof(UsunStanDokumentow));
                OnPropertyChanged(nameof(DataDo));
            }
        }


		#endregion

		#region wartosci

	    private ObservableCollection<string> _dostepneMagazyny;

	    /// <summary>
	    /// Warehouse names from the data source, replaced wholesale in OdswiezDaneZeZrodla.
	    /// </summary>
	    public ObservableCollection<string> DostepneMagazyny
        {
            get { return _dostepneMagazyny; }
            set
            {
                if (Equals(_dostepneMagazyny, value)) return;
                _dostepneMagazyny = value;
                OnPropertyChanged(nameof(DostepneMagazyny));
            }
        }




		#endregion

		#region wartosci

		/// <summary>
		/// Each constant is both the text shown in the date dropdown and the key matched in
		/// WyliczDateOdExecute, and FiltrDaty stores this text. Changing a text therefore changes
		/// the match, and a previously stored value then falls to the default branch.
		/// </summary>
		private const string Z_DZISIAJ = "Z dzisiaj";
		private const string OD_WCZORAJ = "Od wczoraj";
		private const string Z_3_DNI = "Z 3 dni";
		private const string Z_7_DNI = "Z 7 dni";
		private const string Z_14_DNI = "Z 14 dni";
		private const string Z_30_DNI = "Z 30 dni";
		private const string Z_60_DNI = "Z 60 dni";
		private const string Z_ZAWSZE = "Wszystkie";

		#endregion

		#region wybrane wartosci

		/// <summary>
		/// Empty or whitespace means no warehouse is chosen; fetch, podjęcie, list and document
		/// lookups all refuse to run in that state.
		/// </summary>
		private string _wybranyMagazyn;

        /// <summary>
        /// Wybrany magazyn do kompletaci
        /// </summary>
        public string WybranyMagazyn
        {
            get { return _wybranyMagazyn; }
            set
            {
                // Ordinal comparison, so "Magazyn" and "magazyn" count as different values and
                // trigger notifications.
                if (string.Equals(_wybranyMagazyn, value, StringComparison.Ordinal)) return;
                _wybranyMagazyn = value;
                // The command names are passed as literal strings; they must stay equal to the
                // property names for the bindings to refresh.
                OnPropertyChanged("UstawKontekstMagazynu");
                OnPropertyChanged("PobierzDokumenmty");
                OnPropertyChanged("PodejmijDokumenty");
                OnPropertyChanged("WyswietlListe");
                OnPropertyChanged("WyswietlDokument");
                OnPropertyChanged("ZmienStanDokumentu");
                OnPropertyChanged("UsunStanDokumentu");
                OnPropertyChanged("ZmienStanDokumentow");
                OnPropertyChanged("UsunStanDokumentow");
                OnPropertyChanged("WybranyMagazyn");
            }
        }

	    private DataTable _pobraneDokumenty;

	    /// <summary>
	    /// The documents table bound to the grid. It is replaced after a fetch, after a warehouse
	    /// list lookup, after a document lookup, and set to null when a document lookup finds
	    /// nothing.
	    /// </summary>
	    public DataTable PobraneDokumenty
        {
            get { return _pobraneDokumenty; }
            set
            {
                if (Equals(_pobraneDokumenty, value)) return;
                _pobraneDokumenty = value;
                OnPropertyChanged(nameof(PobierzDokumenmty));
                OnPropertyChanged(nameof(PodejmijDokumenty));
                OnPropertyChanged(nameof(ZmienStanDokumentu));
                OnPropertyChanged(nameof(UsunStanDokumentu));
                OnPropertyChanged(nameof(ZmienStanDokumentow));
                OnPropertyChanged(nameof(UsunStanDokumentow));
                OnPropertyChanged(nameof(PobraneDokumenty));
            }
        }

	    private DataRowView _wybranyDokument;

	    /// <summary>
	    /// The focused document row. WyswietlRozbieznosci and the single-document state commands
	    /// read its Row, and PobierzPozycje falls back to it when nothing is multi-selected.
	    /// </summary>
	    public DataRowView WybranyDokument
        {
            get { return _wybranyDokument; }
            set
            {
                if (Equals(_wybranyDokument, value)) return;
                _wybranyDokument = value;
                OnPropertyChanged(nameof(PobierzPozycje));
                OnPropertyChanged(nameof(WyswietlRozbieznosci));
                OnPropertyChanged(nameof(ZmienStanDokumentu));
                OnPropertyChanged(nameof(UsunStanDokumentu));
                OnPropertyChanged(nameof(WybranyDokument));
            }
        }

	    private ObservableCollection<DataRowView> _wybraneDokumenty;

	    /// <summary>
	    /// The multi-selected document rows. After each fetch the collection is replaced, not
	    /// cleared, so the setter's notifications re-enable or disable the commands that need a
	    /// selection.
	    /// </summary>
	    public ObservableCollection<DataRowView> WybraneDokumenty
        {
            get { return _wybraneDokumenty; }
            set
            {
                if (Equals(_wybraneDokumenty, value)) return;
                _wybraneDokumenty = value;
                OnPropertyChanged(nameof(PobierzPozycje));
                OnPropertyChanged(nameof(DrukujRaport));
                OnPropertyChanged(nameof(ZmienStanDokumentu));
                OnPropertyChanged(nameof(UsunStanDokumentu));
                OnPropertyChanged(nameof(ZmienStanDokumentow));
                OnPropertyChanged(nameof(UsunStanDokumentow));
                OnPropertyChanged(nameof(WygenerujWydrukDlaWybranych));
                OnPropertyChanged(nameof(UruchomDesingeraDlaWybranych));
                OnPropertyChanged(nameof(WybraneDokumenty));
            }
        }

	    private DataSet _pobranePozycje;

	    /// <summary>
	    /// The last DataSet loaded by a fetch, a position load, a warehouse list lookup or a
	    /// document lookup. Its tables are found by the TabMag names, and the TOWARY table is
	    /// checked for before use.
	    /// </summary>
	    public DataSet PobranePozycje
        {
            get { return _pobranePozycje; }
            set
            {
                if (Equals(_pobranePozycje, value)) return;
                _pobranePozycje = value;
                OnPropertyChanged(nameof(UstawieniaMiejscaMagazynowego));
                OnPropertyChanged(nameof(ZmienWyswietlaneTabele));
                OnPropertyChanged(nameof(DrukujRaport));
                OnPropertyChanged(nameof(WyswietlDokument));
                OnPropertyChanged(nameof(WygenerujWydrukDlaWybranych));
                OnPropertyChanged(nameof(UruchomDesingeraDlaWybranych));
                OnPropertyChanged(nameof(ZapiszRaportJakoXml));
                OnPropertyChanged(nameof(PobranePozycje));
            }
        }

	    private DataTable _wyswietlonePozycje;

	    /// <summary>
	    /// One of the position tables inside PobranePozycje, chosen by the filter flags. Its
	    /// TableName decides whether a position's state may be changed.
	    /// </summary>
	    public DataTable WyswietlonePozycje
        {
            get { return _wyswietlonePozycje; }
            set
            {
                if (Equals(_wyswietlonePozycje, value)) return;
                _wyswietlonePozycje = value;
                OnPropertyChanged(nameof(ZmienStanPozycji));
                OnPropertyChanged(nameof(WyswietlonePozycje));
            }
        }

	    private DataRowView _wybranaPozycja;

	    /// <summary>
	    /// The focused position row; ZmienStanPozycjiExecute passes its Row to the module.
	    /// </summary>
	    public DataRowView WybranaPozycja
        {
            get { return _wybranaPozycja; }
            set
            {
                if (Equals(_wybranaPozycja, value)) return;
                _wybranaPozycja = value;
                OnPropertyChanged(nameof(ZmienStanPozycji));
                OnPropertyChanged(nameof(WybranaPozycja));
            }
        }

	    private ObservableCollection<DataRowView> _wybranePozycje;

	    public ObservableCollection<DataRowView> WybranePozycje
        {
            get { return _wybranePozycje; }
            set
            {
                if (Equals(_wybranePozycje, value)) return;
                _wybranePozycje = value;
                OnPropertyChanged(nameof(WybranePozycje));
            }
        }

	    private List<PozycjaKompletacji> _pozycjePobranychDokumentow;

	    /// <summary>
	    /// Taken from the module right after a document fetch and exposed for binding; this class
	    /// does not read it.
	    /// </summary>
	    public List<PozycjaKompletacji> PozycjePobranychDokumentow
        {
            get { return _pozycjePobranychDokumentow; }
            set
            {
                if (Equals(_pozycjePobranychDokumentow, value)) return;
                _pozycjePobranychDokumentow = value;
                OnPropertyChanged(nameof(PozycjePobranychDokumentow));
            }
        }

	    private ObservableCollection<ReferencjaDefinicjiWydruku> _wyswietloneReferencjeWydruku;

	    public ObservableCollection<ReferencjaDefinicjiWydruku> WyswietloneReferencjeWydruku
        {
            get { return _wyswietloneReferencjeWydruku; }
            set
            {
                if (Equals(_wyswietloneReferencjeWydruku, value)) return;
                _wyswietloneReferencjeWydruku = value;
                OnPropertyChanged(nameof(WyswietloneReferencjeWydruku));
            }
        }


	    private ReferencjaDefinicjiWydruku _wybranaReferencjaWydruku;

	    /// <summary>
	    /// The report chosen in the combo. The three custom-report commands need it to be non-null.
	    /// </summary>
	    public ReferencjaDefinicjiWydruku WybranaReferencjaWydruku
        {
            get { return _wybranaReferencjaWydruku; }
            set
            {
                if (Equals(_wybranaReferencjaWydruku, value)) return;
                _wybranaReferencjaWydruku = value;
                OnPropertyChanged(nameof(WygenerujWydrukDlaWybranych));
                OnPropertyChanged(nameof(UruchomDesingeraDlaWybranych));
                OnPropertyChanged(nameof(ZapiszRaportJakoXml));
                OnPropertyChanged(nameof(WybranaReferencjaWydruku));
            }
        }


        #endregion



        /// <summary>
        /// Enabled only when a warehouse name is chosen; the name is handed to the data source as
        /// the context for its lookups.
        /// </summary>
        public ICommand UstawKontekstMagazynu => new RelayCommand(UstawKontekstMagazynuExecute, () => !string.IsNullOrWhiteSpace(WybranyMagazyn));

        public void UstawKontekstMagazynuExecute()
        {
            _zrodloDanych.UstawKontekstMagazynu(WybranyMagazyn);
        }


        /// <summary>
        /// The settings commands share one pattern: a permission check for the provider's function
        /// id, a window built with the needed settings, and a reload of the related cached settings
        /// only if the window reports CzyZapisany.
        /// </summary>
        public ICommand OtworzUstawieniaOperacji => new RelayCommand(OtworzUstawieniaOperacjiExecute, () => true);
        public void OtworzUstawieniaOperacjiExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(_ustawieniaModuluDlaZrodla.FunkcjaUstawieniaOperacji);
            UstawieniaOperacjiMagazynowychViewModel okno = new UstawieniaOperacjiMagazynowychViewModel(_bazaUstawien, _ustawieniaModuluDlaZrodla.RodzajUstawieniaOperacji,
                FunkcjeWWersjach, _definicjeWydrukkow, _zrodlo);
            okno.UstawIdPomocy(_ustawieniaModuluDlaZrodla.PomocUstawieniaOperacji);
            _windowService.ShowWindow(okno, "Magazyn - operacje");
            // A saved operation setup is applied by having the module reread its settings.
            if (okno.CzyZapisany) _modul.OdczytajUstawienia();
        }


        public ICommand OtworzUstawieniaAkcjiPoSkanowaniu => new RelayCommand(OtworzUstawieniaAkcjiPoSkanowaniuExecute, () => true);

        public void OtworzUstawieniaAkcjiPoSkanowaniuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(_ustawieniaModuluDlaZrodla.FunkcjaUstawieniaAkcjiPoSkanowaniu);
            // This window gets only the settings store; on save the module rereads its settings,
            // as after operation settings.
            UstawieniaAkcjiPoSkanowaniuListyViewModel okno = new UstawieniaAkcjiPoSkanowaniuListyViewModel(_bazaUstawien);
            okno.UstawIdPomocy(_ustawieniaModuluDlaZrodla.PomocUstawieniaAkcjiPoSkanowaniu);
            _windowService.ShowWindow(okno, "Magazyn - akcje po skanie");
            if (okno.CzyZapisany) _modul.OdczytajUstawienia();
        }

        public ICommand OtworzUstawieniaWidocznosci => new RelayCommand(OtworzUstawieniaWidocznosciExecute, () => true);
        public void OtworzUstawieniaWidocznosciExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(_ustawieniaModuluDlaZrodla.FunkcjaUstawieniaWidocznosci);
            UstawieniaWidocznosciMagazynViewModel okno = new UstawieniaWidocznosciMagazynViewModel(_bazaUstawienPlikowych, UstawieniaWidocznosci);
            okno.UstawIdPomocy(_ustawieniaModuluDlaZrodla.PomocUstawieniaWidocznosci);
            _windowService.ShowWindow(okno, "Magazyn - widoczność");
            // The edited settings object is taken from the window itself rather than reread, and
            // its setter refreshes the visibility command.
            if (okno.CzyZapisany)
                UstawieniaWidocznosci = okno.Ustawienia;
        }

        public ICommand OtworzDefinicjeWydrukow => new RelayCommand(OtworzDefinicjeWydrukowExecute, () => true);
        public void OtworzDefinicjeWydrukowExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(_ustawieniaModuluDlaZrodla.FunkcjaRaporty);
            // Editing definitions needs the MagazynDefinicjeWydrukow flag; without it only a
            // message is shown.
            if (FunkcjeWWersjach.MagazynDefinicjeWydrukow)
            {
                DefinicjeWydrukowViewModel okno = new DefinicjeWydrukowViewModel(_zrodlo, RodzajDefinicjiWydruku.Magazyn, _definicjeWydrukkow, _edycjaDefinicjiWydruku,
                    new SaveFileDialogService(), new OpenFileDialogService(), _windowService, _messageService, _ustawieniaModuluDlaZrodla);
                okno.UstawIdPomocy(_ustawieniaModuluDlaZrodla.PomocUstawieniaWydrukow);
                _windowService.ShowWindow(okno, "Definicje wydruków");
                // References are reloaded after the window closes, without checking for a save, so
                // added, renamed or removed definitions show up in the combo.
                WyswietloneReferencjeWydruku = _definicjeWydrukkow.GetReferencjeWydrukow(RodzajDefinicjiWydruku.Magazyn, _zrodlo).ToObservableCollection();
            }
            else
            {
                _messageService.Show("Zarządzanie definicjami wydruków dostępne jest od wersji PREMIUM", "Wersja",MessageBoxButton.OK,MessageBoxImage.Hand);
            }
        }

	    public ICommand OtworzUstawieniaWyrdukuListyMagazynowej => new RelayCommand(OtworzUstawieniaWyrdukuListyMagazynowejExecute, () => true);
        public void OtworzUstawieniaWyrdukuListyMagazynowejExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(_ustawieniaModuluDlaZrodla.FunkcjaUstawieniaWydrukuListyMagazynowej);
            UstawieniaWydrukuListyMagazynowejViewModel okno = new UstawieniaWydrukuListyMagazynowejViewModel(_bazaUstawienPlikowych, _ustawieniaWydrukuListyMagazynowej);
            okno.UstawIdPomocy(_ustawieniaModuluDlaZrodla.PomocUstawieniaWydrukuListyMagazynowej);
            _windowService.ShowWindow(okno, "Ust. wydruku LM");
            // On save, the cached list-print settings are reread through the provider, so the next
            // DrukujRaportExecute uses them.
            if (okno.CzyZapisany) _ustawieniaWydrukuListyMagazynowej = _ustawieniaModuluDlaZrodla.GetUstawieniaWydrukuListyMagazynowej();
        }

        public ICommand OtworzUstawieniaPodjecia => new RelayCommand(OtworzUstawieniaPodjeciaExecute, CanOtworzUstawieniaPodjeciaExecute);

        public bool CanOtworzUstawieniaPodjeciaExecute()
        {
            return true;
        }

        public void OtworzUstawieniaPodjeciaExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(_ustawieniaModuluDlaZrodla.FunkcjaUstawieniaPodjecia);
            // Checks the flag on this view model's FunkcjeWWersjach, while
            // PodejmijDokumentyExecute checks a flag on AdminPrefs.Instance.
            if (!FunkcjeWWersjach.MagazynPodjeciaDokumentow)
            {
                _messageService.Show("Funkcja niedostępna w tej wersji produktu", "Wersja",MessageBoxButton.OK,MessageBoxImage.Hand);
                return;
            }

            UstawieniaPodjeciaViewModel okno = new UstawieniaPodjeciaViewModel(_bazaUstawien, _ustawieniaModuluDlaZrodla.RodzajUstawieniaPodjecia);
            okno.UstawIdPomocy(_ustawieniaModuluDlaZrodla.PomocUstawieniaPodjecia);
            _windowService.ShowWindow(okno, "Podjęcia");
            if (okno.CzyZapisany) _ustawieniaPodjecia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaPodjecia>(_ustawieniaModuluDlaZrodla.RodzajUstawieniaPodjecia);
        }

        public ICommand UstawieniaMiejscaMagazynowego => new RelayCommand(UstawieniaMiejscaMagazynowegoExecute, () => true);
        public void UstawieniaMiejscaMagazynowegoExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(_ustawieniaModuluDlaZrodla.FunkcjaUstawieniaMiejsca);
            if (!FunkcjeWWersjach.MagazynWyznaczanieMiejsca)
            {
                _messageService.Show("Funkcja niedostępna w tej wersji produktu", "Wersja", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // The place settings window needs the goods table's column names, so it opens only
            // after a load that produced a TOWARY table; before any fetch PobranePozycje is null
            // and a message is shown.
            if (PobranePozycje == null || !PobranePozycje.Tables.Contains(TabMag.TOWARY))
            {
                _messageService.Show("Pobierz najpierw dokumenty aby uruchomić ustawienia", "Ust. miejsca", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // The column names of the TOWARY table, in table order, are passed to the window as
            // the fields it can use.
            List<string> kolumnyTowarow = PobranePozycje.Tables[TabMag.TOWARY].Columns.Cast<DataColumn>().Select(x => x.ColumnName).ToList();
            MiejsceMagazynoweUstawieniaViewModel okno = new MiejsceMagazynoweUstawieniaViewModel(_bazaUstawien, _ustawieniaModuluDlaZrodla.RodzajUstawieniaMiejscaMagazynowego, _messageService, _windowService, kolumnyTowarow);
            okno.UstawIdPomocy(_ustawieniaModuluDlaZrodla.PomocUstawieniaMiejscaMagazynowego);
            _windowService.ShowWindow(okno, "Ust. miejsca");
            if (okno.CzyZapisany) _ustawieniaMiejscaMagazynowego = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<MiejsceMagazynoweUstawienia>(_ustawieniaModuluDlaZrodla.RodzajUstawieniaMiejscaMagazynowego);
        }


        /// <summary>
        /// Bound to a change of the date filter. It saves the filter object back to the provider
        /// and then turns the chosen text into DataOd.
        /// </summary>
        public ICommand WyliczDateOd => new RelayCommand(WyliczDateOdExecute, () => true);
        public void WyliczDateOdExecute()
        {
            _ustawieniaModuluDlaZrodla.Filtry = Filtry;
            // For example "Z 14 dni" gives DateTime.Today.AddDays(-14), and "Od wczoraj" gives one
            // day back. "Wszystkie" and any unmatched text give DateTime.MinValue, which sets no
            // lower bound. DataDo is not touched.
            switch (Filtry.FiltrDaty)
            {
                case Z_ZAWSZE:
                    DataOd = DateTime.MinValue;
                    break;
                case Z_DZISIAJ:
                    DataOd = DateTime.Today;
                    break;
                case OD_WCZORAJ:
                    DataOd = DateTime.Today.AddDays(-1);
                    break;
                case Z_3_DNI:
                    DataOd = DateTime.Today.AddDays(-3);
                    break;
                case Z_7_DNI:
                    DataOd = DateTime.Today.AddDays(-7);
                    break;
                case Z_14_DNI:
                    DataOd = DateTime.Today.AddDays(-14);
                    break;
                case Z_30_DNI:
                    DataOd = DateTime.Today.AddDays(-30);
                    break;
                case Z_60_DNI:
                    DataOd = DateTime.Today.AddDays(-60);
                    break;
                default:
                    DataOd = DateTime.MinValue;
                    break;
            }
        }
        

        /// <summary>
        /// Loads the chosen warehouse's documents between DataOd and DataDo. The timer starts
        /// before the permission check, so the logged time includes it.
        /// </summary>
        public ICommand PobierzDokumenmty => new RelayCommand(PobierzDokumenmtyExecute, () => true);
        public void PobierzDokumenmtyExecute()
        {
            Loger.Instance.ZalogujInformacje("Uruchomiono pobranie dokumentów");
            Benchmark watek = new Benchmark();
            KontrolaUprawnieniaUzytkownika.Kontroluj(_ustawieniaModuluDlaZrodla.FunkcjaPobranieDokumentow);
            // No fetch without one chosen warehouse; the message tells the user how to reload the
            // list.
            if (string.IsNullOrWhiteSpace(WybranyMagazyn))
            {
                _messageService.Show(@"Przed pobraniem dokumentów wymagane jest wybranie jednego magazynu. Aby odświeżyć listę magazynów wejdź w ustawienia opobierania dokumentów i zapisz ustawienia.", "Pobieranie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // The module returns one DataSet whose DOKUMENTY table feeds the documents grid; the
            // whole set is kept as PobranePozycje for printing and the place settings.
            DataSet daty = _modul.PobierzDokumentyZPozycjami(DataOd, DataDo, WybranyMagazyn);
            PobraneDokumenty = daty.Tables[TabMag.DOKUMENTY];
            PozycjePobranychDokumentow = _modul.PozycjePobranychDokumentow;
            PobranePozycje  = daty;
            // A fresh empty selection and no displayed positions, so nothing keeps pointing at
            // rows of the previous result. Document state commands call this method after they
            // run, so they clear the selection too.
            WybraneDokumenty = new ObservableCollection<DataRowView>();
            WyswietlonePozycje = null;
            // Logs the elapsed time with the number of fetched documents, or 0 when there is no
            // documents table.
            if (Loger.Instance.CzyWydajnoscMetody) Loger.Instance.ZalogujWydajnoscMetody(watek.Stop(), PobraneDokumenty?.Rows.Count ?? 0);
        }

        public ICommand PobierzPozycje => new RelayCommand(PobierzPozycjeExecute, () => true);

        /// <summary>
        /// Uses the multi-selection when it has rows, otherwise the focused document. With neither,
        /// nothing is loaded and the current positions stay displayed.
        /// </summary>
        public void PobierzPozycjeExecute()
        {
            if (WybraneDokumenty != null && WybraneDokumenty.Any())
            {
                List<DataRow> dane = WybraneDokumenty.Select(x => x.Row).ToList();
                PobierzWyswietlPozycjeDokumentow(dane);
            }
            else
            {
                if (WybranyDokument != null)
                {
                    List<DataRow> dane = new List<DataRow> { WybranyDokument.Row };
                    PobierzWyswietlPozycjeDokumentow(dane);
                }
            }
        }

        public ICommand PodejmijDokumenty => new RelayCommand(PodejmijDokumentyExecute, CanPodejmijDokumentyExecute);

        public bool CanPodejmijDokumentyExecute()
        {
            return true;
        }

        /// <summary>
        /// Asks the module to assign documents to the logged-in user (its id is given for both user
        /// parameters) according to the cached podjęcie settings. It reports how many were assigned
        /// and then refetches, so the list reflects the assignment.
        /// </summary>
        public void PodejmijDokumentyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(_ustawieniaModuluDlaZrodla.FunkcjaPodjecieDokumentow);
            // This flag is read from AdminPrefs.Instance, not from this view model's
            // FunkcjeWWersjach.
            if (!AdminPrefs.Instance.FunkcjeWWersjach.MagazynSubiektGtPodjeciaDokumentow)
            {
                _messageService.Show("Funkcja nie jest dostępna w tej wersji produktu", "Wersja",MessageBoxButton.OK,MessageBoxImage.Hand);
                return;
            }
            if (string.IsNullOrWhiteSpace(WybranyMagazyn))
            {
                _messageService.Show(@"Przed pobraniem dokumentów wymagane jest wybranie jednego magazynu. Aby odświeżyć listę magazynów wejdź w ustawienia opobierania dokumentów i zapisz ustawienia.", "Pobieranie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            List<DaneZrodla> przypisaneNumery = _modul.PobierzPrzypisDokumenty(_ustawieniaPodjecia, AdminPrefs.Instance.GetIdZalogowanego(), AdminPrefs.Instance.GetIdZalogowanego(), WybranyMagazyn);
            if (!przypisaneNumery.Any())
            {
                _messageService.Show(
                    "Nie przypisano żadnych dokumentów","Podjęcie",MessageBoxButton.OK,MessageBoxImage.Asterisk);
            }
            else
            {
                _messageService.Show(
                    $"Przypisano dokumentów: {przypisaneNumery.Count}", "Podjęcie", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }

            PobierzDokumenmtyExecute();
        }

        public ICommand ZmienWyswietlaneTabele => new RelayCommand(ZmienWyswietlaneTabeleExecute, () => true);

        /// <summary>
        /// Bound to the filter flag switches. It saves the filters and picks the matching table
        /// from the already loaded set without asking the module again; with nothing loaded it only
        /// saves.
        /// </summary>
        public void ZmienWyswietlaneTabeleExecute()
        {
            _ustawieniaModuluDlaZrodla.Filtry = Filtry;
            if (PobranePozycje != null) WyswietlPozycje(PobranePozycje);
        }

        public ICommand WyswietlRozbieznosci => new RelayCommand(WyswietlRozbieznosciExecute, CanWyswietlRozbieznosciExecute);

        /// <summary>
        /// Enabled only when the focused row's table has a STAN column whose text equals the name
        /// of StanKompletacjiDokumentu.Rozbieznosc; documents in any other state, or tables without
        /// that column, disable it.
        /// </summary>
        public bool CanWyswietlRozbieznosciExecute()
        {
            return WybranyDokument?.Row != null && WybranyDokument.Row.Table.Columns.Contains(KolDokMag.STAN) && WybranyDokument.Row[KolDokMag.STAN].ToString() == StanKompletacjiDokumentu.Rozbieznosc.ToString();
        }

        public void WyswietlRozbieznosciExecute()
        {
            // An empty list from the module gives an information message instead of the window.
            List<RozbieznoscPorownaniaPozycji> rozbieznosci = _modul.SprawdzRozbieznosci(WybranyDokument.Row);
            if (rozbieznosci.Any())
            {
                RozbieznosciPozycjiViewModel okno = new RozbieznosciPozycjiViewModel(rozbieznosci);
                okno.UstawIdPomocy(_ustawieniaModuluDlaZrodla.PomocRozbieznosci);
                _windowService.ShowWindow(okno, "Rozbieżności pozycji");
            }
            else
            {
                _messageService.Show("Brak rozbieżności dla wybranego dokumentu", "Rozbieżności", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
            }
        }
        

        public ICommand DrukujRaport => new RelayCommand<object>(DrukujRaportExecute, CanDrukujRaportExecute);

        /// <summary>
        /// The grid parameter only travels to the module's print call; enabling depends solely on a
        /// non-empty document selection.
        /// </summary>
        public bool CanDrukujRaportExecute(object grid)
        {
            return WybraneDokumenty != null && WybraneDokumenty.Any();
        }

        public void DrukujRaportExecute(object grid)
        {
            Loger.Instance.ZalogujInformacje("Uruchomiono wydruk listy magazynowej");
            Benchmark watek = new Benchmark();
            KontrolaUprawnieniaUzytkownika.Kontroluj(_ustawieniaModuluDlaZrodla.FunkcjaPrzygotowanieRaportu);
            // Prints the plain POZYCJE table of the last loaded set, whichever position variant is
            // displayed. If the set has no such table, the indexer yields null and the logged row
            // count is 0.
            DataTable pozycje = PobranePozycje.Tables[TabMag.POZYCJE];
            _modul.DrukujRaport(grid, pozycje, _ustawieniaWydrukuListyMagazynowej, _ustawieniaModuluDlaZrodla.NazwyPlikowZLayoutem);
            if (Loger.Instance.CzyWydajnoscMetody) Loger.Instance.ZalogujWydajnoscMetody(watek.Stop(), pozycje?.Rows.Count ?? 0);
        }

        public ICommand WyswietlListe => new RelayCommand<object>(WyswietlListeExecute, CanWyswietlListeExecute);

        /// <summary>
        /// Any non-null parameter enables the command; an empty or whitespace number is still
        /// rejected with a message in Execute.
        /// </summary>
        public bool CanWyswietlListeExecute(object wpisanyTekst)
        {
            return wpisanyTekst != null;
        }

        public void WyswietlListeExecute(object wpisanyTekst)
        {
            if (string.IsNullOrWhiteSpace(WybranyMagazyn))
            {
                _messageService.Show("Należy wybrać kontekst magazynu", "Wyświetlanie LM",MessageBoxButton.OK,MessageBoxImage.Hand);
                return;
            }
            string numerListy = wpisanyTekst as string;
            if (string.IsNullOrWhiteSpace(numerListy))
            {
                _messageService.Show("Aby wyświetlić listę magazynową należy podać jej numer.", "Wyświetlanie LM", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // A null result means no list has that number. On a hit, PobraneDokumenty is set from
            // the list's set, and WyswietlPozycje stores the set as PobranePozycje and picks the
            // table to display.
            DataSet lm = _modul.PobierzZawartoscListyMagazynowej(numerListy);
            if (lm == null)
            {
                _messageService.Show($"Nie znaleziono listy magazynowej o numerze '{numerListy}'.", "Wyświetlanie LM'", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            PobraneDokumenty = lm.Tables[TabMag.DOKUMENTY];
            WyswietlPozycje(lm);
        }

        public ICommand WyswietlDokument => new RelayCommand<object>(WyswietlDokumentExecute, CanWyswietlDokumentExecute);

        public bool CanWyswietlDokumentExecute(object wpisanyTekst)
        {
            return wpisanyTekst != null;
        }

        /// <summary>
        /// Looks up one document by the typed number in the chosen warehouse context and shows its
        /// positions using the current filter flags.
        /// </summary>
        public void WyswietlDokumentExecute(object wpisanyTekst)
        {
            if (string.IsNullOrWhiteSpace(WybranyMagazyn))
            {
                _messageService.Show("Należy wybrać kontekst magazynu", "Dokument",MessageBoxButton.OK,MessageBoxImage.Hand);
                return;
            }
            string numerDokumentu = wpisanyTekst as string;
            if (string.IsNullOrWhiteSpace(numerDokumentu))
            {
                _messageService.Show("Aby wyświetlić stan dokumentu należy podać jego numer.", "Dokument", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            DataSet pozycje = _modul.PobierzDokument(numerDokumentu);
            if (pozycje == null)
            {
                _messageService.Show($"Nie znaleziono wydanego dokumentu o numerze '{numerDokumentu}'.", "Dokument", MessageBoxButton.OK, MessageBoxImage.Hand);
                // On a miss the documents grid is cleared, while PobranePozycje and the displayed
                // positions keep their previous content.
                PobraneDokumenty = null;
                return;
            }
            // PobranePozycje is assigned here before WyswietlPozycje assigns the same reference
            // again; the setter's Equals guard makes that second assignment raise nothing.
            PobranePozycje = pozycje;
            PobraneDokumenty = PobranePozycje.Tables[TabMag.DOKUMENTY];
            WyswietlPozycje(PobranePozycje);
        }

        public ICommand ZmienStanPozycji => new RelayCommand(ZmienStanPozycjiExecute, CanZmienStanPozycjiExecute);

        public bool CanZmienStanPozycjiExecute()
        {
            // Only the plain POZYCJE table allows a manual state change; the combined or
            // decomposed views disable the command.
            return WybranaPozycja != null && WyswietlonePozycje != null && WyswietlonePozycje.TableName == TabMag.POZYCJE;
        }

        public void ZmienStanPozycjiExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(_ustawieniaModuluDlaZrodla.FunkcjaZmianaStanuPozycji);
            // The dialog offers the stored user data and only the states that
            // StanyPozycjiKompletacjiZMagazynu allows for manual change.
            List<DaneUzytkownika> uzytkownicy = _historiaUzytkownicy.PobierzDaneUzytkownikow();
            List<StanKompletacjiPozycji> stany = StanyPozycjiKompletacjiZMagazynu.DoZmianyRecznej();
            StanPozycjiKompletacjiZMagazynuViewModel okno = new StanPozycjiKompletacjiZMagazynuViewModel(uzytkownicy, stany);
            _windowService.ShowWindow(okno, "Magazyn - nowy stan");
            // DocelowyStan is read even when the dialog is cancelled, but it is applied only when
            // CzyZapisany is true.
            StanPozycjiKompletacjiZMagazynu nowy = okno.DocelowyStan;
            if (okno.CzyZapisany)
            {
                if (WyswietlonePozycje.TableName == TabMag.POZYCJE)
                {
                    // The module receives the selected state and the underlying row of the focused
                    // position.
                    _modul.ZmienStanPozycji(nowy, WybranaPozycja.Row);

                }
                else
                {
                    //W przypadku połączonych i rozdzielonych pozycji nie ma sensu zmieniać w tabeli stanu ponieważ w bazie będą doczytane na nowo
                    throw new NotImplementedException($"Nie ma możliwości zmiany stanu przy wyświetlaniu {WyswietlonePozycje.TableName}");
                }
            }
        }

        public ICommand ZmienStanDokumentu => new RelayCommand<object>(ZmienStanDokumentuExecute, CanZmienStanDokumentuExecute);

        /// <summary>
        /// Enabled for a focused document when the selection is null or has exactly one row: one
        /// selected row enables it, while zero or two selected rows disable it because the
        /// collection is never null after construction.
        /// </summary>
        public bool CanZmienStanDokumentuExecute(object nowyStan)
        {
            return WybranyDokument != null
                   && (WybraneDokumenty == null || WybraneDokumenty.Count == 1);
        }

        public void ZmienStanDokumentuExecute(object nowyStan)
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(_ustawieniaModuluDlaZrodla.FunkcjaZmianaStanuDokumentu);
            // The command parameter must be a string that exactly matches an enum member name.
            // Another name makes Enum.Parse throw ArgumentException, and a non-string parameter
            // becomes null and makes it throw ArgumentNullException.
            StanKompletacjiDokumentu stan = (StanKompletacjiDokumentu)Enum.Parse(typeof(StanKompletacjiDokumentu), nowyStan as string);
            // Uses the same list-based module call as the bulk version, with one row, and the
            // logged-in user's id.
            _modul.ZmienStanDokumentow(new List<DataRow>
                                        {
                                            WybranyDokument.Row
                                        }, stan, AdminPrefs.Instance.GetIdZalogowanego());
            // Refetching reloads the states and also replaces the selection and clears the
            // displayed positions.
            PobierzDokumenmtyExecute();


        }

        public ICommand UsunStanDokumentu => new RelayCommand(UsunStanDokumentuExecute, CanUsunStanDokumentuExecute);

        public bool CanUsunStanDokumentuExecute()
        {
            return WybranyDokument != null
                   && (WybraneDokumenty == null || WybraneDokumenty.Count == 1);
        }

        public void UsunStanDokumentuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(_ustawieniaModuluDlaZrodla.FunkcjaUsuwanieStanuDokumentu);
            // The single-row overload of UsunStanDokumentu; the bulk command uses the list
            // overload.
            _modul.UsunStanDokumentu(WybranyDokument.Row);
            PobierzDokumenmtyExecute();
        }
        public ICommand ZmienStanDokumentow => new RelayCommand<object>(ZmienStanDokumentowExecute, CanZmienStanDokumentowExecute);

        /// <summary>
        /// Enabled for any non-empty selection; the target state comes from the parameter, as in
        /// the single-document version.
        /// </summary>
        public bool CanZmienStanDokumentowExecute(object nowyStan)
        {
            return WybraneDokumenty != null && WybraneDokumenty.Any();
        }

        public void ZmienStanDokumentowExecute(object nowyStan)
        {
            Loger.Instance.ZalogujInformacje("Uruchomiono zmianę stanu wielu dokumentów");
            Benchmark watek = new Benchmark();
            KontrolaUprawnieniaUzytkownika.Kontroluj(_ustawieniaModuluDlaZrodla.FunkcjaZbiorczaZmianaStanu);
            StanKompletacjiDokumentu stan = (StanKompletacjiDokumentu)Enum.Parse(typeof(StanKompletacjiDokumentu), nowyStan as string);
            // The rows are copied into a list before the call, because the refetch that follows
            // replaces WybraneDokumenty.
            List<DataRow> dane = WybraneDokumenty.Select(x => x.Row).ToList();
            _modul.ZmienStanDokumentow(dane, stan, AdminPrefs.Instance.GetIdZalogowanego());
            PobierzDokumenmtyExecute();
            if (Loger.Instance.CzyWydajnoscMetody) Loger.Instance.ZalogujWydajnoscMetody(watek.Stop(), WybraneDokumenty?.Count ?? 0);
        }

        public ICommand UsunStanDokumentow => new RelayCommand(UsunStanDokumentowExecute, CanUsunStanDokumentowExecute);

        public bool CanUsunStanDokumentowExecute()
        {
            return WybraneDokumenty != null && WybraneDokumenty.Any();
        }

        public void UsunStanDokumentowExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(_ustawieniaModuluDlaZrodla.FunkcjaUsuwanieStanuDokumentow);
            List<DataRow> dane = WybraneDokumenty.Select(x => x.Row).ToList();
            // Removes the states of all selected documents in one module call, then refetches.
            _modul.UsunStanDokumentu(dane);
            PobierzDokumenmtyExecute();
        }

        public ICommand WygenerujWydrukDlaWybranych => new RelayCommand(WygenerujWydrukDlaWybranychExecute, CanWygenerujWydrukDlaWybranychExecute);

        /// <summary>
        /// Needs both a document selection and a chosen report; the printed data is the whole
        /// PobranePozycje set.
        /// </summary>
        public bool CanWygenerujWydrukDlaWybranychExecute()
        {
            return WybraneDokumenty != null && WybraneDokumenty.Any() && WybranaReferencjaWydruku != null;
        }

        public void WygenerujWydrukDlaWybranychExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(_ustawieniaModuluDlaZrodla.FunkcjaWydrukRaportuWlasnegoZPanlelu);
            // PobranePozycje holds whatever was loaded last; after PobierzPozycje that is the
            // positions of the selected documents.
            DrukujWlasny(PobranePozycje, WybranaReferencjaWydruku);
        }

        public ICommand UruchomDesingeraDlaWybranych => new RelayCommand(UruchomDesingeraDlaWybranychExecute, CanUruchomDesingeraDlaWybranychExecute);

	    public bool CanUruchomDesingeraDlaWybranychExecute()
        {
            return WybraneDokumenty != null && WybraneDokumenty.Any() && WybranaReferencjaWydruku != null;
        }

        /// <summary>
        /// Opens the report designer on the chosen definition filled with the current data; unlike
        /// the print command, it makes no permission check.
        /// </summary>
        public void UruchomDesingeraDlaWybranychExecute()
        {
            WyswietlDesinger(PobranePozycje, WybranaReferencjaWydruku);
        }

        /// <summary>
        /// Enabled once a report is chosen and PobranePozycje has been loaded.
        /// </summary>
        public ICommand ZapiszRaportJakoXml => new RelayCommand(ZapiszRaportJakoXmlExecute, () => WybranaReferencjaWydruku != null && PobranePozycje != null);

        /// <summary>
        /// Saves the chosen report's layout, prepared with the current data, to an XML file picked
        /// by the user.
        /// </summary>
        public void ZapiszRaportJakoXmlExecute()
        {
            KonwertujNaXml(PobranePozycje, WybranaReferencjaWydruku);
        }

		#region Kolektor

        public ICommand KolektorUstawieniaWidokuTowarow => new RelayCommand(KolektorUstawieniaWidokuTowarowExecute,
                                                                            () => true);
        /// <summary>
        /// The four collector commands each read one collector settings kind from the current
        /// profile and open the generic properties window modally. That window's view model gets
        /// the settings store and the same kind, so any save happens there.
        /// </summary>
        public void KolektorUstawieniaWidokuTowarowExecute()
        {
            DorvaTor.ModelSTD.KOLEKTOR.USTAWIENIA.UstawieniaWidokuTowarow ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<DorvaTor.ModelSTD.KOLEKTOR.USTAWIENIA.UstawieniaWidokuTowarow>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.KolektorListaTowarow);
            UstawieniaWlasciwosciView okno = new UstawieniaWlasciwosciView(new UstawieniaWlasciwosciViewModel(_bazaUstawien, ustawienia, DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.KolektorListaTowarow));
            okno.ShowDialog();


        }

        public ICommand KolektorUstawieniaMenuKompletacji => new RelayCommand(KolektorUstawieniaMenuKompletacjiExecute,
                                                                              () => true);
        public void KolektorUstawieniaMenuKompletacjiExecute()
        {
            DorvaTor.ModelSTD.KOLEKTOR.USTAWIENIA.UstawieniaMenuKompletacji ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<DorvaTor.ModelSTD.KOLEKTOR.USTAWIENIA.UstawieniaMenuKompletacji>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.KolektorMenuKompletacji);
            UstawieniaWlasciwosciView okno = new UstawieniaWlasciwosciView(new UstawieniaWlasciwosciViewModel(_bazaUstawien, ustawienia, DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.KolektorMenuKompletacji));
            okno.ShowDialog();
        }

        public ICommand KolektorUstawieniaPodjetychDokumentow => new RelayCommand(KolektorUstawieniaPodjetychDokumentowExecute, () => true);

        public void KolektorUstawieniaPodjetychDokumentowExecute()
        {
            DorvaTor.ModelSTD.KOLEKTOR.USTAWIENIA.UstawieniaPodjetychDokumentow ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<DorvaTor.ModelSTD.KOLEKTOR.USTAWIENIA.UstawieniaPodjetychDokumentow>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.KolektorPodjeteDokumenty);
            UstawieniaWlasciwosciView okno = new UstawieniaWlasciwosciView(new UstawieniaWlasciwosciViewModel(_bazaUstawien, ustawienia, DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.KolektorPodjeteDokumenty));
            okno.ShowDialog();
        }
        public ICommand KolektorUstawieniaListyDokumentow => new RelayCommand(KolektorUstawieniaListyDokumentowExecute, () => true);

        public void KolektorUstawieniaListyDokumentowExecute()
        {
            DorvaTor.ModelSTD.KOLEKTOR.USTAWIENIA.UstawieniaListyDokumentow ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<DorvaTor.ModelSTD.KOLEKTOR.USTAWIENIA.UstawieniaListyDokumentow>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.KolektorListaDokumentow);
            UstawieniaWlasciwosciView okno = new UstawieniaWlasciwosciView(new UstawieniaWlasciwosciViewModel(_bazaUstawien, ustawienia, DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.KolektorListaDokumentow));
            okno.ShowDialog();
        }




		#endregion

		#region inne

		public void SprawdzRozbieznosci()
        {
        }
		#endregion

		#region LOGIKA

		/// <summary>
		/// The module returns a DataSet with position tables built for the selected rows and the
		/// two filter flags; its out value is discarded. The result then goes through the same
		/// table selection as the lookups.
		/// </summary>
		private void PobierzWyswietlPozycjeDokumentow(List<DataRow> wybraneDokumenty)
        {
            DataSet polaczone = _modul.PobierzPozycje(wybraneDokumenty, Filtry.CzyDekompletacja, Filtry.CzyLaczenie, out var _);
            WyswietlPozycje(polaczone);
        }

        /// <summary>
        /// Stores the whole set first, then picks the displayed table from the two flags. For
        /// example, decomposition on with joining off shows POZYCJE_ZDEKOMPLETOWANE, both on shows
        /// POZYCJE_ZDEKOMPLETOWANE_POLACZONE, and both off shows POZYCJE.
        /// </summary>
        private void WyswietlPozycje(DataSet pozycje)
        {
            PobranePozycje = pozycje;
            if (Filtry.CzyDekompletacja && !Filtry.CzyLaczenie)
            {
                WyswietlonePozycje = pozycje.Tables[TabMag.POZYCJE_ZDEKOMPLETOWANE];
            }
            else if (!Filtry.CzyDekompletacja && Filtry.CzyLaczenie)
            {
                WyswietlonePozycje = pozycje.Tables[TabMag.POZYCJE_POLACZONE];
            }
            else if (Filtry.CzyDekompletacja && Filtry.CzyLaczenie)
            {
                WyswietlonePozycje = pozycje.Tables[TabMag.POZYCJE_ZDEKOMPLETOWANE_POLACZONE];
            }
            else
            {
                WyswietlonePozycje = pozycje.Tables[TabMag.POZYCJE];

            }
        }

        /// <summary>
        /// Przygotowuje wydruk listy magazynowej o podanej definicji
        /// </summary>
        private XtraReport PrzygotujWydrukWlasny(DataSet ds, ReferencjaDefinicjiWydruku referencjaRaportu)
        {
	        // An unknown report id raises KomunikatException naming the reference's id and name.
	        DefinicjaWydruku wybrany = _definicjeWydrukkow.GetDefinicjeWydrukow(referencjaRaportu.IdRaportu);
            if (wybrany == null)
            {
                throw new KomunikatException("Nie znaleziono raportu o id: " + referencjaRaportu.IdRaportu + " (" +
                                             referencjaRaportu.Nazwa);
            }
            // The summary is generated into a copy, so the tables bound to the grids stay
            // unchanged by report preparation.
            DataSet kopia = ds.Copy();
            DaneUzytkownika daneUzytkownika = new DaneUzytkownika { Login = "demo01" ,Imie = "Adam", Nazwisko = "Przykładowy"};
            // NumerPelny is built as 243, a slash, the two-digit current month, a slash and the
            // current year, so it changes with the system clock.
            ListaMagazynowa lm = new ListaMagazynowa {Id = 1111,Numer = 243, NumerPelny = "243/" + DateTime.Now.ToString("MM")+ "/" + DateTime.Now.Year };
            PodsumowanieDoRaportu.WygenerujPodsumowanie(kopia, daneUzytkownika, lm);
          	
            // The stored definition bytes are the report layout, which is loaded from a memory
            // stream; the copy with the summary becomes its data source.
            XtraReport xr = XtraReport.FromStream(new System.IO.MemoryStream(wybrany.Raport),true);
            xr.DataSource = kopia;
            // DataMember is set only when the definition names a context, so otherwise the report
            // binds to the DataSet as a whole.
            if (!string.IsNullOrWhiteSpace(wybrany.Kontekst))
            {
                xr.DataMember = wybrany.Kontekst;
            }
            return xr;
        }

        /// <summary>
        /// Each print exports to a new PDF in the application's print folder, named by a GUID in
        /// "N" format (32 hex digits, no hyphens), so earlier files are never overwritten, and then
        /// opens it.
        /// </summary>
        private void DrukujWlasny(DataSet ds, ReferencjaDefinicjiWydruku referencjaRaportu)
        {
            if (referencjaRaportu == null) throw new KomunikatException("Nie podano definicji raportu do wydruku");
            XtraReport wydruk = PrzygotujWydrukWlasny(ds, referencjaRaportu);

            string sciezka =System.IO.Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Wydruki), Guid.NewGuid().ToString("N") + ".pdf");
            wydruk.ExportToPdf(sciezka);
            PDF.Otworz(sciezka);
        }

        /// <summary>
        /// The three custom-report paths share the null check and the preparation; here the
        /// prepared report opens in the designer instead of being exported.
        /// </summary>
        private void WyswietlDesinger(DataSet ds, ReferencjaDefinicjiWydruku referencjaRaportu)
        {
            if (referencjaRaportu == null) throw new KomunikatException("Nie podano definicji raportu do wydruku");
            XtraReport wydruk = PrzygotujWydrukWlasny(ds, referencjaRaportu);
            wydruk.ShowDesignerDialog();
        }

        private void KonwertujNaXml(DataSet ds, ReferencjaDefinicjiWydruku referencjaRaportu)
        {
            if (referencjaRaportu == null) throw new KomunikatException("Nie podano definicji raportu do wydruku");
            XtraReport wydruk = PrzygotujWydrukWlasny(ds, referencjaRaportu);
            OknoZapisuPliku okno = new OknoZapisuPliku();
            // Cancelling the file dialog writes nothing; the report has already been prepared by
            // then.
            if (okno.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                wydruk.SaveLayoutToXml(okno.FileName);
            }
        }
        #endregion

        /// <summary>
        /// Releases only the data source, which may be null; the other services held here are not
        /// disposed.
        /// </summary>
        public void Dispose()
        {
            _zrodloDanych?.Dispose();
        }
    }
}
