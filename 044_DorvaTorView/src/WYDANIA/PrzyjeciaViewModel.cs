/*
 * Backs a WPF screen that lists warehouse documents of kind RodzajDokumentu.Wydanie, lets the user
 * select some of them, shows their grouped lines and runs actions on them through the
 * DokumentyMagazynoweViewModelBase helpers. Documents reach WyswietloneDokumenty four ways: an
 * import, a date query from DataOd, a search by number and a search by a barcode on a
 * NosnikDoWyswietlenia. Each way passes through UzupelnijIWyswietlWydania, which replaces the
 * whole collection. Actions on chosen documents call a base-class operation, then
 * OdswiezWydaniaNaZestawieniu, which swaps only those rows for fresh copies. An optional
 * System.Timers timer reruns the date query and hands the refresh to the UI dispatcher.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.NOSNIKI;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYDANIA;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DevExpress.Xpf.CodeView;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Timers;
using System.Windows.Input;

namespace DorvaTor.View.WYDANIA
{
    public class PrzyjeciaViewModel : DokumentyMagazynoweViewModelBase
    {
        #region private
        /// <summary>
        /// Read once in the constructor; when it is null, CzyLicencjaAktywna starts out false.
        /// </summary>
        private readonly Licencja _licencja;
        /// <summary>
        /// Profile setting of kind WydaniePrzyjeciaNaOperatora. Both issue commands pass it to
        /// WydajDokumentyNaOperatora, and the property-grid edit replaces it in memory.
        /// </summary>
        private UstawieniaWydaniaNaOperatora _ustawieniaWydawania;
        /// <summary>
        /// Non-null only while automatic fetching is on. The toggle command creates it, and
        /// disposes and nulls it when fetching is switched off.
        /// </summary>
        private Timer _automatycznePobieranieDokumentowTimer;
        private FiltryAplikacji filtry;
        private UstawieniaWidocznosciPrzyjecia widocznosc;
        /// <summary>
        /// Rows shown in the document grid. UzupelnijIWyswietlWydania replaces it as a whole, while
        /// removals and refreshes edit it in place.
        /// </summary>
        private ObservableCollection<WyswietlonyDokumentMagazynowy> wyswietloneDokumenty;
        /// <summary>
        /// Selection within the shown rows. The bulk commands read their documents from it, and the
        /// timer skips its reload when it holds two or more items.
        /// </summary>
        private ObservableCollection<WyswietlonyDokumentMagazynowy> wybraneDokumenty;
        /// <summary>
        /// Single focused document for the per-document commands, whose CanExecute only checks that
        /// it is not null.
        /// </summary>
        private WyswietlonyDokumentMagazynowy wybranyDokument;
        /// <summary>
        /// Grouped lines of the selected documents, filled by WyswietlPozycjeExecute through
        /// ZgrupujPozycje.
        /// </summary>
        private ObservableCollection<ZgrupowanaPozycjaDokumentuMagazynowego> wyswietlonePozycje;
        private ObservableCollection<ZgrupowanaPozycjaDokumentuMagazynowego> wybranePozycje;
        private ZgrupowanaPozycjaDokumentuMagazynowego wybranaPozycja;
        private ObservableCollection<String> dostepneFiltryDat;
        /// <summary>
        /// Lower date bound for the WyswietlWydania query, computed from the chosen filter label by
        /// WyliczDateExecute.
        /// </summary>
        private DateTime dataOd;
        /// <summary>
        /// Starts at today and is passed back into GetDataDo as the current value whenever the
        /// filter is recomputed.
        /// </summary>
        private DateTime dataDo;
        private bool _czyLicencjaAktywna;
        private NosnikDoWyswietlenia wybranyNosnik;
        #endregion private
        #region ctor

        /// <summary>
        /// Everything except filtry is forwarded to the base class. Filtry must be assigned before
        /// the default label check reads it, and the four collections exist before any command can
        /// run. The license check runs on a separate thread, so the constructor returns at once.
        /// CzyLicencjaAktywna first shows the cached state and is updated when the check ends, or
        /// set to false if the check throws.
        /// </summary>
        public PrzyjeciaViewModel(
            IBazaUstawien bazaUstawien, IBazaUstawienPlikowych bazaUstawienPlikowych, IWindowService windowService, IMessageBoxService messageService,
            IBazaDokumentowMagazynowych bazaWydania, IZarzadzanieZrodlamiDokumentow zarzadzanieZrodlami, FiltryAplikacji filtry,
            IHistoriaNosniki bazaNosniki, IBazaKodowKreskowych bazaKodowKreskowych, IUzytkownicyPoKodzie uzytkownicyPoKodzie, IUzytkownicyPoId uzytkownicyPoid, IPobieranieSlownikaCore slowniki,
            IDefinicjeWydrukowRepository definicjeWydrukkow, IEdycjaDefinicjiWydrukuRepository edycjaDefinicjiWydruku
        ) : base(bazaUstawien, bazaUstawienPlikowych, windowService, messageService, bazaWydania, bazaNosniki, bazaKodowKreskowych, uzytkownicyPoKodzie, uzytkownicyPoid, zarzadzanieZrodlami, slowniki, definicjeWydrukkow, edycjaDefinicjiWydruku)
        {

            this.Filtry = filtry;

            // Read from the current profile here only; later edits are saved back under the same
            // RodzajUstawienia.
            this._ustawieniaWydawania = BazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaWydaniaNaOperatora>(RodzajUstawienia.WydaniePrzyjeciaNaOperatora);
            WyswietloneDokumenty = new ObservableCollection<WyswietlonyDokumentMagazynowy>();
            WybraneDokumenty = new ObservableCollection<WyswietlonyDokumentMagazynowy>();
            WyswietlonePozycje = new ObservableCollection<ZgrupowanaPozycjaDokumentuMagazynowego>();
            WybranePozycje = new ObservableCollection<ZgrupowanaPozycjaDokumentuMagazynowego>();

            // Filter labels from FiltryDatDokumentuMagazynowego. The same class turns the label
            // held in Filtry.PrzyjeciaFiltrDaty into dates in WyliczDateExecute.
            DostepneFiltryDat = FiltryDatDokumentuMagazynowego.GetLista().ToObservableCollection();

            // An empty or whitespace label is given a default, so WyliczDateExecute has a label to
            // hand to GetDataOd and GetDataDo.
            if (string.IsNullOrWhiteSpace(this.Filtry.PrzyjeciaFiltrDaty))
            {
                this.Filtry.PrzyjeciaFiltrDaty = "Od wczoraj";
            }

            // DataOd is not set here; it keeps default(DateTime) until WyliczDate runs, and
            // WyswietlWydania queries from that value before then.
            this.DataDo = DateTime.Today;

            this._licencja = AdminPrefs.Instance.LicencjaWydania;
            // Cached state shown until the background check finishes.
            this.CzyLicencjaAktywna = this._licencja?.CzyAktywna ?? false;
            // A plain thread is used, so the constructor does not wait; the result arrives later
            // through the CzyLicencjaAktywna setter.
            var t = new System.Threading.Thread(() =>
            {
                try
                {
                    this._licencja.WeryfikujLicencje();
                    // Runs after verification, so the available functions follow the freshly
                    // checked license before the flag is updated.
                    AdminPrefs.Instance.OdswiezDostepneFunkcjonalnosci();
                    this.CzyLicencjaAktywna = this._licencja.CzyAktywna;
                }
                catch (Exception ex)
                {
                    // Any failure in the check is shown to the user and counted as an inactive
                    // license.
                    WyswietlenieBleduService.Wyswietl(ex);
                    this.CzyLicencjaAktywna = false;
                }
            });
            t.Start();
            // Loaded from the file named by UstawieniaWidocznosciPrzyjecia.NAZWA_PLIKU through
            // BazaUstawienPlikowych.
            this.Widocznosc = this.BazaUstawienPlikowych.ZPliku<UstawieniaWidocznosciPrzyjecia>(UstawieniaWidocznosciPrzyjecia.NAZWA_PLIKU);
        }
        #endregion ctor
        #region Properties
        /// <summary>
        /// Like the other properties here, the setter ignores an equal value and also raises
        /// PropertyChanged for command properties. Each command getter builds a new RelayCommand,
        /// so a bound control re-reads it and evaluates its CanExecute again. The private setter is
        /// used only by the constructor.
        /// </summary>
        public FiltryAplikacji Filtry { get { return filtry; } private set { if (object.Equals(filtry, value)) return; filtry = value; OnPropertyChanged(() => this.WyliczDate); OnPropertyChanged(() => this.PrzelaczAutoamtycznePobieranieDokumentow); OnPropertyChanged(() => this.Filtry); } }
        public UstawieniaWidocznosciPrzyjecia Widocznosc { get { return widocznosc; } set { if (object.Equals(widocznosc, value)) return; widocznosc = value; OnPropertyChanged(() => this.OtworzUstawieniaWidocznosci); OnPropertyChanged(() => this.Widocznosc); } }
        /// <summary>
        /// The listed commands are re-notified only when a new collection instance is assigned.
        /// Clear, Remove and AddRange on the current instance raise collection events only.
        /// </summary>
        public ObservableCollection<WyswietlonyDokumentMagazynowy> WyswietloneDokumenty { get { return wyswietloneDokumenty; } set { if (object.Equals(wyswietloneDokumenty, value)) return; wyswietloneDokumenty = value; OnPropertyChanged(() => this.PobierzNoweDane); OnPropertyChanged(() => this.WydajNaOperatora); OnPropertyChanged(() => this.WydajWybranyNaOperatora); OnPropertyChanged(() => this.ZmienStanWydania); OnPropertyChanged(() => this.ZmienStanWydaniaZbiorczo); OnPropertyChanged(() => this.UstawDoSynchronizacji); OnPropertyChanged(() => this.UsunWybranyDokument); OnPropertyChanged(() => this.UsunDokumentyZbiorczo); OnPropertyChanged(() => this.WyswietloneDokumenty); } }
        /// <summary>
        /// Fires only when the collection instance changes; adding or removing items in the same
        /// selection collection does not pass through here.
        /// </summary>
        public ObservableCollection<WyswietlonyDokumentMagazynowy> WybraneDokumenty { get { return wybraneDokumenty; } set { if (object.Equals(wybraneDokumenty, value)) return; wybraneDokumenty = value; OnPropertyChanged(() => this.PrzelaczAutoamtycznePobieranieDokumentow); OnPropertyChanged(() => this.WyswietlPozycje); OnPropertyChanged(() => this.WydajNaOperatora); OnPropertyChanged(() => this.ZmienStanWydaniaZbiorczo); OnPropertyChanged(() => this.OdswiezDokumenty); OnPropertyChanged(() => this.UsunDokumentyZbiorczo); OnPropertyChanged(() => this.WybraneDokumenty); } }
        public WyswietlonyDokumentMagazynowy WybranyDokument { get { return wybranyDokument; } set { if (object.Equals(wybranyDokument, value)) return; wybranyDokument = value; OnPropertyChanged(() => this.WydajWybranyNaOperatora); OnPropertyChanged(() => this.ZmienStanWydania); OnPropertyChanged(() => this.OdswiezWybranyDokument); OnPropertyChanged(() => this.UstawDoSynchronizacji); OnPropertyChanged(() => this.UsunWybranyDokument); OnPropertyChanged(() => this.PodgladNosnikaDoWybranegoDokumentu); OnPropertyChanged(() => this.WybranyDokument); } }
        public ObservableCollection<ZgrupowanaPozycjaDokumentuMagazynowego> WyswietlonePozycje { get { return wyswietlonePozycje; } set { if (object.Equals(wyswietlonePozycje, value)) return; wyswietlonePozycje = value; OnPropertyChanged(() => this.PobierzNoweDane); OnPropertyChanged(() => this.WyswietlPozycje); OnPropertyChanged(() => this.UsunWybranyDokument); OnPropertyChanged(() => this.WyswietlonePozycje); } }
        public ObservableCollection<ZgrupowanaPozycjaDokumentuMagazynowego> WybranePozycje { get { return wybranePozycje; } set { if (object.Equals(wybranePozycje, value)) return; wybranePozycje = value; OnPropertyChanged(() => this.WybranePozycje); } }
        public ZgrupowanaPozycjaDokumentuMagazynowego WybranaPozycja { get { return wybranaPozycja; } set { if (object.Equals(wybranaPozycja, value)) return; wybranaPozycja = value; OnPropertyChanged(() => this.WybranaPozycja); } }
        public ObservableCollection<String> DostepneFiltryDat { get { return dostepneFiltryDat; } set { if (object.Equals(dostepneFiltryDat, value)) return; dostepneFiltryDat = value; OnPropertyChanged(() => this.DostepneFiltryDat); } }
        /// <summary>
        /// Changing the lower bound re-notifies WyswietlWydania and the auto-fetch toggle but runs
        /// no query itself.
        /// </summary>
        public DateTime DataOd { get { return dataOd; } set { if (DateTime.Equals(dataOd, value)) return; dataOd = value; OnPropertyChanged(() => this.WyswietlWydania); OnPropertyChanged(() => this.PrzelaczAutoamtycznePobieranieDokumentow); OnPropertyChanged(() => this.DataOd); } }
        public DateTime DataDo { get { return dataDo; } set { if (DateTime.Equals(dataDo, value)) return; dataDo = value; OnPropertyChanged(() => this.WyliczDate); OnPropertyChanged(() => this.DataDo); } }
        /// <summary>
        /// Also written from the license-check thread started in the constructor.
        /// </summary>
        public bool CzyLicencjaAktywna { get => this._czyLicencjaAktywna; set { if (this._czyLicencjaAktywna == value) return; this._czyLicencjaAktywna = value; OnPropertyChanged(() => this.CzyLicencjaAktywna); } }

        /// <summary>
        /// WyszukajNosnikExecute clears it at the start of each search, so preview and clear stay
        /// disabled until a single match is found.
        /// </summary>
        public NosnikDoWyswietlenia WybranyNosnik { get { return wybranyNosnik; } set { if (object.Equals(wybranyNosnik, value)) return; wybranyNosnik = value; OnPropertyChanged(() => this.PodgladWybranegoNosnika); OnPropertyChanged(() => this.WyczyscZawartoscWybranegoNosnika); OnPropertyChanged(() => this.WybranyNosnik); } }
        #endregion Properties
        #region Commands

        /// <summary>
        /// The permission check runs before the base-class window call, the same order the other
        /// configuration commands below follow.
        /// </summary>
        public ICommand KonfiguracjaZrodel { get { return new RelayCommand(KonfiguracjaZrodelExecute, () => true); } }
        private void KonfiguracjaZrodelExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PrzyjeciaKonfiguracjaZrodel);
            this.OtworzZarzadzanieZrodlami();
        }
        public ICommand WyliczDate { get { return new RelayCommand(WyliczDateExecute, () => true); } }
        /// <summary>
        /// Both bounds come from the label in Filtry.PrzyjeciaFiltrDaty. GetDataDo also gets the
        /// current DataDo, so the new upper bound may depend on the old one.
        /// </summary>
        private void WyliczDateExecute()
        {
            this.DataOd = FiltryDatDokumentuMagazynowego.GetDataOd(this.Filtry.PrzyjeciaFiltrDaty);
            this.DataDo = FiltryDatDokumentuMagazynowego.GetDataDo(this.Filtry.PrzyjeciaFiltrDaty, this.DataDo);
        }

        public ICommand OtworzTypyNosnikow { get { return new RelayCommand(OtworzTypyNosnikowExecute, () => true); } }
        private void OtworzTypyNosnikowExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PrzyjeciaKonfiguracjaTypuNosnika);
            this.OtworzKonfiguracjeTypowNosnika();
        }
        public ICommand OtworzZarzadzanieNosnikami { get { return new RelayCommand(OtworzZarzadzanieNosnikamiExecute, () => true); } }
        private void OtworzZarzadzanieNosnikamiExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PrzyjeciaZarzadzanieNosnikami);
            this.OtworzKonfiguracjeNosnikow();
        }

        public ICommand OtworzUstawieniaWydaniaNaOperatora { get { return new RelayCommand(OtworzUstawieniaWydaniaNaOperatoraExecute, () => true); } }
        private void OtworzUstawieniaWydaniaNaOperatoraExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PrzyjeciaUstawieniaWydaniaNaOperatora);
            bool czyZapisano;
            // WyswietlJakoPropertyGrid returns the edited object, and czyZapisano tells whether
            // the user saved. The returned object replaces the in-memory settings either way, but
            // only a save is serialized to XML and written to the current profile.
            this._ustawieniaWydawania = (UstawieniaWydaniaNaOperatora)WyswietlJakoPropertyGrid(this._ustawieniaWydawania, "Ustawienia wydawania", out czyZapisano);
            if (czyZapisano)
                this.BazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.WydaniePrzyjeciaNaOperatora, SerializacjaXml.SerializeObjectToString(this._ustawieniaWydawania));
        }
        public ICommand OtworzUstawieniaWidocznosci { get { return new RelayCommand(OtworzUstawieniaWidocznosciExecute, () => true); } }
        private void OtworzUstawieniaWidocznosciExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PrzyjeciaUstawieniaWidocznosci);
            bool czyZapisano;
            this.Widocznosc = (UstawieniaWidocznosciPrzyjecia)WyswietlJakoPropertyGrid(this.Widocznosc, "Widoczność", out czyZapisano);
            this.BazaUstawienPlikowych.DoPliku(this.Widocznosc);
        }

        public ICommand PobierzNoweDane { get { return new RelayCommand(PobierzNoweDaneExecute, () => true); } }
        /// <summary>
        /// Both grids are cleared before the import, so an import that returns nothing leaves them
        /// empty. Otherwise the imported documents become the new list.
        /// </summary>
        private void PobierzNoweDaneExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PrzyjeciaPobieranieNowych);
            this.WyswietloneDokumenty.Clear();
            this.WyswietlonePozycje.Clear();
            // Imports the same RodzajDokumentu.Wydanie kind that the date and number queries use.
            var pobrane = this.Importuj(RodzajDokumentu.Wydanie);
            if (pobrane.Any() == true)
            {
                this.UzupelnijIWyswietlWydania(pobrane: pobrane);
            }
        }

        public ICommand WyswietlWydania { get { return new RelayCommand(this.WyswietlWydaniaExecute, this.CanWyswietlWydaniaExecute); } }
        private bool CanWyswietlWydaniaExecute()
        {
            return true;
        }
        /// <summary>
        /// A new empty collection is assigned first, so a query that returns null or nothing leaves
        /// the grid empty. When there are results, UzupelnijIWyswietlWydania replaces it again with
        /// the filled rows.
        /// </summary>
        private void WyswietlWydaniaExecute()
        {
            this.WyswietloneDokumenty = new ObservableCollection<WyswietlonyDokumentMagazynowy>();
            var pobraneWydania = BazaWydania.PobierzDokumentyMagazynowe(DataOd, RodzajDokumentu.Wydanie, false);
            if (pobraneWydania?.Any() != true)
                return;
            this.UzupelnijIWyswietlWydania(pobrane: pobraneWydania);
        }

        public ICommand PrzelaczAutoamtycznePobieranieDokumentow { get { return new RelayCommand(PrzelaczAutoamtycznePobieranieDokumentowExecute, () => true); } }
        /// <summary>
        /// Brings the timer in line with the flag already stored in Filtry. A zero or negative
        /// interval turns the flag back off, shows an error and starts nothing. Turning the flag
        /// off stops, disposes and nulls any existing timer.
        /// </summary>
        private void PrzelaczAutoamtycznePobieranieDokumentowExecute()
        {
            if (this.Filtry.PrzyjeciaAutomatycznePobieranieDokumentow == true)
            {
                if (this.Filtry.PrzyjeciaInterwalAutomatycznegoPobieraniaDokumentow <= 0)
                {
                    this.Filtry.PrzyjeciaAutomatycznePobieranieDokumentow = false;
                    this.MessageService.ShowError("Wprowadź interwał wyświetlania dokumentów");
                    return;
                }

                // The interval is in seconds and Timer takes milliseconds, so a setting of 30
                // gives 30000.
                var duration = this.Filtry.PrzyjeciaInterwalAutomatycznegoPobieraniaDokumentow * 1000;
                this._automatycznePobieranieDokumentowTimer = new Timer(duration);
                this._automatycznePobieranieDokumentowTimer.Elapsed += this.AutomatycznePobieranieDokumentow_Elapsed;
                // AutoReset keeps the timer ticking every interval, and the handler pauses it
                // while it works.
                this._automatycznePobieranieDokumentowTimer.AutoReset = true;
                this._automatycznePobieranieDokumentowTimer.Enabled = true;
            }
            else
            {
                if (this._automatycznePobieranieDokumentowTimer != null)
                {
                    this._automatycznePobieranieDokumentowTimer.Enabled = false;
                    this._automatycznePobieranieDokumentowTimer.Dispose();
                    this._automatycznePobieranieDokumentowTimer = null;
                }
            }
        }
        /// <summary>
        /// The timer is paused for the whole refresh, so a slow query does not run while the next
        /// tick arrives. With zero or one selected document the list is reloaded; with two or more
        /// the tick only restarts the timer.
        /// </summary>
        private void AutomatycznePobieranieDokumentow_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            this._automatycznePobieranieDokumentowTimer.Stop();
            this._automatycznePobieranieDokumentowTimer.Enabled = false;
            if (this.WybraneDokumenty.Count <= 1)
            {
                if (this.CanWyswietlWydaniaExecute() == true)
                {
                    // Runs on a System.Timers thread pool thread, not the UI thread, so the refresh
                    // that replaces WyswietloneDokumenty is handed to the UI dispatcher.
                    System.Windows.Application.Current.Dispatcher.Invoke(this.WyswietlWydaniaExecute);
                }
            }
            // Restarting here counts the next interval from the end of this refresh, not from the
            // previous tick.
            this._automatycznePobieranieDokumentowTimer.Enabled = true;
            this._automatycznePobieranieDokumentowTimer.Start();
        }

        public ICommand WyszukajDokumentPoNumerze => new RelayCommand<string>(this.WyszukajDokumentPoNumerzeExecute, (numer) => true);
        /// <summary>
        /// A blank number shows an error and leaves the list as it was. Otherwise the matching
        /// documents replace the list, and no match empties it, because UzupelnijIWyswietlWydania
        /// assigns an empty collection for null or empty input.
        /// </summary>
        public void WyszukajDokumentPoNumerzeExecute(string numer)
        {
            if (string.IsNullOrWhiteSpace(numer) == true)
            {
                this.MessageService.ShowError("Nie podano numeru dokumentu.");
                return;
            }
            var pobraneDokumenty = BazaWydania.PobierzDokumentyMagaznoweDoDokumentu(numer, RodzajDokumentu.Wydanie);
            this.UzupelnijIWyswietlWydania(pobrane: pobraneDokumenty);
        }

        /// <summary>
        /// Lines of all selected documents are fetched in one call by id, merged by ZgrupujPozycje
        /// and appended to the cleared collection. Clearing first means an empty selection leaves
        /// no lines showing.
        /// </summary>
        public ICommand WyswietlPozycje { get { return new RelayCommand(WyswietlPozycjeExecute, () => WybraneDokumenty.Any()); } }
        private void WyswietlPozycjeExecute()
        {
            this.WyswietlonePozycje.Clear();
            if (!this.WybraneDokumenty.Any())
                return;
            var idWydan = this.WybraneDokumenty.Select(x => x.Dokument.Id).ToList();

            var pobranePozycje = this.BazaWydania.PobierzPozycjeDokumentowMagazynowych(idWydan);

            var pozycjeDoWyswietlenia = this.ZgrupujPozycje(pobranePozycje);

            // Appended in place, so the WyswietlonePozycje instance stays the same and its setter
            // notifications do not fire.
            this.WyswietlonePozycje.AddRange(pozycjeDoWyswietlenia);
        }

        public ICommand WydajNaOperatora { get { return new RelayCommand(WydajNaOperatoraExecute, () => WybraneDokumenty.Any()); } }
        /// <summary>
        /// Every selected document must be in state Brak or GotoweDoRozlozenia. A single document
        /// in any other state blocks the whole batch: with three selected in states Brak,
        /// GotoweDoRozlozenia and a third state, nothing is issued. After issuing, only those ids
        /// are reloaded in the list.
        /// </summary>
        private void WydajNaOperatoraExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PrzyjeciaWydanieZbiorcze);
            if (this.WybraneDokumenty?.Any() != true)
            {
                MessageService.ShowError("Wybierzdokumenty, które mają być wydane na użytkownika");
                return;
            }
            if (!this.WybraneDokumenty.All(x => x.Dokument.Stan == StanDokumentu.Brak || x.Dokument.Stan == StanDokumentu.GotoweDoRozlozenia))
            {
                this.MessageService.ShowError("Nie można wydać dokumentu o statusie innnym niż Brak lub Gotowe do rozłożenia");
                return;
            }
            var idWydan = this.WybraneDokumenty.Select(x => x.Dokument.Id).ToList();
            this.WydajDokumentyNaOperatora(idWydan, this._ustawieniaWydawania);
            this.OdswiezWydaniaNaZestawieniu(idWydan);
        }

        public ICommand WydajWybranyNaOperatora { get { return new RelayCommand(WydajWybranyNaOperatoraExecute, () => WybranyDokument != null); } }
        /// <summary>
        /// This action, unlike the one above, does not check the document state and uses a
        /// different permission, FunkcjaAplikacji.PrzyjeciaWydaniePojedynczego.
        /// </summary>
        private void WydajWybranyNaOperatoraExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PrzyjeciaWydaniePojedynczego);
            var idWydan = new List<long> { this.WybranyDokument.Dokument.Id };
            // Uses the same settings object as the bulk command and refreshes only this one id
            // afterwards.
            this.WydajDokumentyNaOperatora(idWydan, this._ustawieniaWydawania);
            this.OdswiezWydaniaNaZestawieniu(idWydan);
        }

        public ICommand ZmienStanWydania { get { return new RelayCommand(ZmienStanWydaniaExecute, () => this.WybranyDokument != null); } }
        /// <summary>
        /// The row is reloaded only when ZmienStanDokumentu reports a change; a false result leaves
        /// it as shown.
        /// </summary>
        private void ZmienStanWydaniaExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PrzyjeciaZmianaStanu);
            var czyZmieniono = this.ZmienStanDokumentu(this.WybranyDokument.Dokument.Id);
            if (czyZmieniono == true)
            {
                this.OdswiezWydaniaNaZestawieniu(new List<long> { WybranyDokument.Dokument.Id });
            }
        }

        public ICommand ZmienStanWydaniaZbiorczo { get { return new RelayCommand(ZmienStanWydaniaZbiorczoExecute, () => this.WybraneDokumenty?.Any() == true); } }
        /// <summary>
        /// All selected ids go to ZmienStanDokumentow in one call, and on success the same ids are
        /// reloaded together.
        /// </summary>
        private void ZmienStanWydaniaZbiorczoExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PrzyjeciaZmianaStanu);
            var idWydan = this.WybraneDokumenty.Select(x => x.Dokument.Id).ToList();
            var czyZmieniono = this.ZmienStanDokumentow(idWydan);
            if (czyZmieniono == true)
            {
                this.OdswiezWydaniaNaZestawieniu(idWydan);
            }
        }

        public ICommand OdswiezDokumenty { get { return new RelayCommand(OdswiezDokumentyExecute, () => this.WybraneDokumenty?.Any() == true); } }
        /// <summary>
        /// Passes the document objects and the logged-in user's id to Modul.OdswiezDaneDokumentow.
        /// This class does not reload the displayed rows afterwards.
        /// </summary>
        private void OdswiezDokumentyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PrzyjeciaOdswiezanieDokumentowZbiorcze);
            var daneDokumentow = this.WybraneDokumenty.Select(x => x.Dokument).ToList();
            Modul.OdswiezDaneDokumentow(daneDokumentow, RodzajDokumentu.Wydanie, AdminPrefs.Instance.GetIdZalogowanego());
        }

        public ICommand OdswiezWybranyDokument { get { return new RelayCommand(OdswiezWybranyDokumentExecute, () => this.WybranyDokument != null); } }
        private void OdswiezWybranyDokumentExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PrzyjeciaOdswiezanieDokumentu);
            Modul.OdswiezDaneDokumentow(new List<DaneDokumentu> { this.WybranyDokument.Dokument }, RodzajDokumentu.Wydanie, AdminPrefs.Instance.GetIdZalogowanego());
        }

        public ICommand UstawDoSynchronizacji => new RelayCommand(this.UstawDoSynchronizacjiExecute, () => this.WybranyDokument != null);
        /// <summary>
        /// After the base call marks the document, its row is reloaded by id so the grid shows its
        /// current data.
        /// </summary>
        private void UstawDoSynchronizacjiExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PrzyjeciaUstawDoSynchronizacji);
            this.UstawDokumentDoSynchronziacji(this.WybranyDokument.Dokument);
            this.OdswiezWydaniaNaZestawieniu(new List<long> { this.WybranyDokument.Dokument.Id });
        }

        public ICommand UsunWybranyDokument { get { return new RelayCommand(UsunWybranyDokumentExecute, () => WybranyDokument != null); } }
        /// <summary>
        /// The row is removed and the lines grid cleared only when UsunDokument returns true. The
        /// lines are cleared even if they came from other selected documents.
        /// </summary>
        private void UsunWybranyDokumentExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PrzyjeciaUsuwanieDokumentu);
            if (this.UsunDokument(this.WybranyDokument.Dokument) == true)
            {
                this.WyswietloneDokumenty.Remove(this.WybranyDokument);
                this.WyswietlonePozycje.Clear();
            }
        }

        public ICommand UsunDokumentyZbiorczo { get { return new RelayCommand(UsunDokumentyZbiorczoExecute, () => WybraneDokumenty?.Any() == true); } }
        /// <summary>
        /// A single result covers the whole batch. When UsunDokumenty returns true every selected
        /// id leaves the list; on false none do. The matches are copied with ToList first, because
        /// removing from an ObservableCollection while enumerating it throws.
        /// </summary>
        private void UsunDokumentyZbiorczoExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PrzyjeciaUsuwanieZbiorcze);
            var idWydan = this.WybraneDokumenty.Select(x => x.Dokument.Id).ToList();
            if (this.UsunDokumenty(idWydan))
            {
                foreach (var wydanie in this.WyswietloneDokumenty.Where(x => idWydan.Contains(x.Dokument.Id)).ToList())
                {
                    this.WyswietloneDokumenty.Remove(wydanie);
                }
            }
        }
        public ICommand PodgladNosnikaDoWybranegoDokumentu { get { return new RelayCommand(this.PodgladNosnikaDoWybranegoDokumentuExecute, () => this.WybranyDokument != null); } }
        private void PodgladNosnikaDoWybranegoDokumentuExecute()
        {
            this.UruchomPodgladNosnikaDoDokumentu(this.WybranyDokument.Dokument);
        }

        public ICommand WyszukajNosnik => new RelayCommand<String>(this.WyszukajNosnikExecute, this.CanWyszukajNosnikExecute);
        /// <summary>
        /// A blank code disables the command, so the search is not reached through it with empty
        /// input.
        /// </summary>
        public bool CanWyszukajNosnikExecute(string kodNosnika)
        {
            return !(String.IsNullOrWhiteSpace(kodNosnika));
        }
        /// <summary>
        /// Exactly one match is needed. None shows information and two or more show an error with
        /// the count; in both cases WybranyNosnik stays null. A single match becomes WybranyNosnik
        /// even when it has no documents, so preview and clear stay available. If it has documents,
        /// they replace the list; if it has none, the list keeps its previous contents.
        /// </summary>
        public void WyszukajNosnikExecute(string kodNosnika)
        {
            this.WybranyNosnik = null;
            var nosniki = base.BazaNosniki.ZnajdzNosnikPoKodzie(kodNosnika);
            if (nosniki?.Any() != true)
            {
                MessageService.ShowInformation("Nie znaleziono nośników z kodem kreskowym: " + kodNosnika);
                return;
            }
            if (nosniki.Count != 1)
            {
                MessageService.ShowError($"Nieprawidłowa liczba nośników: {nosniki.Count}");
                return;
            }
            var nosnik = nosniki.First();
            this.WybranyNosnik = nosnik;
            var wydaniaPrzypisaneDoNosnik = base.BazaNosniki.PobierzDokumentyZNosnika(nosnik.IdNosnika);
            if (wydaniaPrzypisaneDoNosnik?.Any() != true)
            {
                MessageService.ShowInformation("Brak dokumentów przypisanych do nośnika: " + nosnik.Nazwa);
                return;
            }
            this.UzupelnijIWyswietlWydania(pobrane: wydaniaPrzypisaneDoNosnik);
            return;
        }


        /// <summary>
        /// WybranyNosnik is read when the action runs, not when the command is built.
        /// </summary>
        public ICommand PodgladWybranegoNosnika { get { return new RelayCommand(() => this.UruchomPodgladNosnika(WybranyNosnik.IdNosnika), () => this.WybranyNosnik != null); } }
        public ICommand WyczyscZawartoscWybranegoNosnika { get { return new RelayCommand(this.WyczyscZawartoscWybranegoNosnikaExecute, () => this.WybranyNosnik != null); } }
        /// <summary>
        /// Clears by IdNosnika and leaves the document list and WybranyNosnik unchanged.
        /// </summary>
        private void WyczyscZawartoscWybranegoNosnikaExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PrzyjeciaCzyszczenieNosnika);
            this.WyczyscNosnik(WybranyNosnik.IdNosnika);
        }
        #endregion Commands
        #region Helpers

        /// <summary>
        /// Common load path. Null or empty input gives a fresh empty collection; otherwise the base
        /// method builds display rows and they become a new collection. Either way a new instance
        /// is assigned, which raises the WyswietloneDokumenty notifications and refreshes the bound
        /// commands.
        /// </summary>
        private void UzupelnijIWyswietlWydania(List<DaneDokumentu> pobrane)
        {
            if (pobrane?.Any() != true)
            {
                this.WyswietloneDokumenty = new ObservableCollection<WyswietlonyDokumentMagazynowy>();
            }
            else
            {
                List<WyswietlonyDokumentMagazynowy> uzupelnione = this.UzupelnijWyswietlaneDokumenty(pobrane, null);
                this.WyswietloneDokumenty = uzupelnione.ToObservableCollection();
            }
        }

        /// <summary>
        /// The changed documents are reloaded from the database and removed from the current list.
        /// The reloaded documents are then added to the existing list, so any other documents that
        /// were showing stay on it.
        /// </summary>
        private void OdswiezWydaniaNaZestawieniu(List<long> idWydan)
        {
            // The reload runs before removal, and any id the database no longer returns just drops
            // out of the list.
            var pobranieWydan = this.BazaWydania.PobierzDokumentyMagazynowe(idWydan);
            // ToList copies the matches so removal does not change the collection being
            // enumerated.
            foreach (var wydanie in this.WyswietloneDokumenty.Where(x => idWydan.Contains(x.Dokument.Id)).ToList())
            {
                this.WyswietloneDokumenty.Remove(wydanie);
            }
            if (pobranieWydan?.Any() == true)
                this.WyswietloneDokumenty.AddRange(this.UzupelnijWyswietlaneDokumenty(pobranieWydan, null));
        }
        #endregion Helpers
    }
}
