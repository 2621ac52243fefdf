/*
 * View model of the warehouse issue screen. It fills WyswietloneWydania with issue documents taken
 * from the date filter, an import, a document number or a scanned carrier. For the documents the
 * user selects, it shows their grouped positions in WyswietlonePozycje, along with stock levels
 * and reported location shortages. Commands act either on the single WybraneWydanie or on the
 * multi-selection WybraneWydania; most of them check a user right, call a shared operation of
 * DokumentyMagazynoweViewModelBase and then patch the changed rows in place through
 * OdswiezWydaniaNaZestawieniu. Property setters re-raise notifications for the command properties
 * that depend on them, and each command getter builds a new RelayCommand, so that is how button
 * availability is recomputed. The constructor starts a background licence check and, when the
 * filters ask for it, a timer that reloads the list on the UI dispatcher.
 */
using DevExpress.Xpf.CodeView;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.KODY_KRESKOWE;
using DorvaTor.View.USTAWIENIA;
using DorvaTor.View.WYDRUK_DEFINICJE.VIEWMODEL;
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.NOSNIKI;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.SCENARIUSZE;
using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using DorvaTor.ModelSTD.WYDANIA.USTAWIENIA;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DevExpress.XtraReports.UI;
using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlTypes;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Input;
using System.Threading;

namespace DorvaTor.View.WYDANIA
{
    /// <summary>
    /// Adds issue-specific selection state and commands on top of DokumentyMagazynoweViewModelBase.
    /// The stores it uses (BazaWydania, BazaNosniki, BazaUstawien) and shared operations such as
    /// Importuj, WydajDokumentyNaOperatora, UsunDokument and ZmienStanDokumentu are called here
    /// unqualified and come from that class.
    /// </summary>
    public class WydaniaViewModel : DokumentyMagazynoweViewModelBase
    {
        /// <summary>
        /// Issue-module licence read from AdminPrefs in the constructor and verified once on a
        /// worker thread; its result is published through CzyLicencjaAktywna.
        /// </summary>
        private readonly Licencja _licencja;
       
        /// <summary>
        /// Operator-issue settings of the current profile. They are replaced when the settings
        /// dialog returns, and every issue to an operator and the user scenarios window read them
        /// from here.
        /// </summary>
        private UstawieniaWydaniaNaOperatora _ustawieniaWydawania;
        private readonly IPobieranieSlownikaCore _slowniki;

        /// <summary>
        /// Scenario dictionary values read once in the constructor and used whenever rows are
        /// built, to attach scenario values to documents. UstawScenariuszeDlaWydan reads the
        /// dictionary again instead of using this copy, so values added later reach the picker but
        /// not this list.
        /// </summary>
        private readonly List<WartoscSlownikaNazwa> _slownikScenariuszy;
        /// <summary>
        /// Exists only while automatic fetching runs. It is null before the first start, after
        /// switching off, and when the interval entered was not positive.
        /// </summary>
        private System.Timers.Timer _automatycznePobieranieDokumentowTimer;
        public WydaniaViewModel(IBazaUstawien bazaUstawien, IBazaUstawienPlikowych bazaUstawienPlikowych, IWindowService windowService,
            IMessageBoxService messageService, IBazaDokumentowMagazynowych bazaWydania, IZarzadzanieZrodlamiDokumentow zarzadzanieZrodlami,
            FiltryAplikacji filtry, IHistoriaNosniki bazaNosniki, IBazaKodowKreskowych bazaKodowKreskowych,
            IUzytkownicyPoKodzie uzytkownicyPoKodzie, IUzytkownicyPoId uzytkownicyPoid
            , IPobieranieSlownikaCore slowniki, IDefinicjeWydrukowRepository definicjeWydrukkow, IEdycjaDefinicjiWydrukuRepository edycjaDefinicjiWydruku)
            : base(bazaUstawien, bazaUstawienPlikowych, windowService, messageService, bazaWydania, bazaNosniki, bazaKodowKreskowych, uzytkownicyPoKodzie, uzytkownicyPoid, zarzadzanieZrodlami, 
                  slowniki, definicjeWydrukkow, edycjaDefinicjiWydruku)
        {
            // Filtry must be set first, because the date-filter default and the auto-fetch flag
            // below both read it.
            Filtry = filtry;
            this._slowniki = slowniki ?? throw new ArgumentNullException(nameof(slowniki));
            // Loaded before anything else can open the settings dialog or issue documents, both of
            // which use this object.
            _ustawieniaWydawania = BazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaWydaniaNaOperatora>(RodzajUstawienia.WydaniaNaOperatora);
            WyswietloneWydania = new ObservableCollection<WyswietlonyDokumentMagazynowy>();
            WybraneWydania = new ObservableCollection<WyswietlonyDokumentMagazynowy>();
            WyswietlonePozycje = new ObservableCollection<WyswietlonaPozycjaDokumentuMagazynowego>();
            WybranePozycje = new ObservableCollection<WyswietlonaPozycjaDokumentuMagazynowego>();
            // The names offered in the date-filter list; the chosen name is later passed to
            // GetDataOd and GetDataDo.
            DostepneFiltryDat = FiltryDatDokumentuMagazynowego.GetLista().ToObservableCollection();
            // A blank or whitespace filter name falls back to the default name, so WyliczDate
            // always has a name to resolve.
            if (string.IsNullOrWhiteSpace(Filtry.WydaniaFiltrDaty))
            {
                Filtry.WydaniaFiltrDaty = "Od wczoraj";
            }
            // Only the end date is set here. DataOd keeps its default value until WyliczDate runs,
            // and WyswietlWydania queries by DataOd alone.
            DataDo = DateTime.Today;
            _licencja = AdminPrefs.Instance.LicencjaWydania;
            // Gives the view a value at once from the cached licence state; it is false when
            // AdminPrefs holds no licence. The worker below may change it later.
            CzyLicencjaAktywna = _licencja?.CzyAktywna ?? false;
            // Verification runs off the constructor's thread so opening the screen does not wait
            // for it; its outcome arrives later as a CzyLicencjaAktywna change raised from that
            // thread.
            var watek = new Thread(() =>
            {
                try
                {
                    // If _licencja is null this call throws inside the try, so control takes the
                    // catch path and the flag ends up false.
                    _licencja.WeryfikujLicencje();
                    // Runs only after a successful verification, so the set of available functions
                    // is rebuilt from the checked licence.
                    AdminPrefs.Instance.OdswiezDostepneFunkcjonalnosci();
                    CzyLicencjaAktywna = _licencja.CzyAktywna;
                }
                catch (Exception exception)
                {
                    // Any failure during verification, or while refreshing functions, is shown to
                    // the user and then treated as an inactive licence.
                    WyswietlenieBleduService.Wyswietl(exception);
                    CzyLicencjaAktywna = false;
                }
            });
            watek.Start();
            // Column visibility is kept in a file rather than in the profile store;
            // OtworzUstawieniaWidocznosciExecute writes it back through DoPliku.
            Widocznosc = BazaUstawienPlikowych.ZPliku<UstawieniaWidocznosciWydania>(UstawieniaWidocznosciWydania.NAZWA_PLIKU);
            _slownikScenariuszy = _slowniki.GetWartosciSlownika(SlownikDefionowany.ScenariuszKompletacji);
            // Restores automatic fetching when the saved filters have it switched on. The toggle
            // method validates the interval and creates the timer.
            if (Filtry.WydaniaAutomatycznePobieranieDokumentow)
            {
                PrzelaczAutoamtycznePobieranieDokumentowExecute();
            }
        }

       

        #region Widoki

        private FiltryAplikacji _filtry;
        /// <summary>
        /// The setter is private and used only by the constructor. It still notifies the commands
        /// that read filter values, so bindings re-evaluate them.
        /// </summary>
        public FiltryAplikacji Filtry
        {
            get { return _filtry; }

            private set
            {
                // Equality guard: assigning the same object raises no notifications.
                if (Equals(_filtry, value))
                {
                    return;
                }

                _filtry = value;
                TriggerPropertyChanged(() => WyliczDate);
                TriggerPropertyChanged(() => PrzelaczAutoamtycznePobieranieDokumentow);
                TriggerPropertyChanged(() => Filtry);
            }
        }

        private UstawieniaWidocznosciWydania _widocznosc;
        public UstawieniaWidocznosciWydania Widocznosc
        {
            get { return _widocznosc; }

            set
            {
                if (Equals(_widocznosc, value))
                {
                    return;
                }

                _widocznosc = value;
                TriggerPropertyChanged(() => OtworzUstawieniaWidocznosci);
                TriggerPropertyChanged(() => Widocznosc);
            }
        }

        private ObservableCollection<WyswietlonyDokumentMagazynowy> _wyswietloneWydania;
        /// <summary>
        /// Replacing the whole collection, rather than clearing it, is what re-notifies every
        /// command that works on listed documents. Clear, Add and Remove on the existing instance
        /// do not raise these notifications.
        /// </summary>
        public ObservableCollection<WyswietlonyDokumentMagazynowy> WyswietloneWydania
        {
            get { return _wyswietloneWydania; }

            set
            {
                if (Equals(_wyswietloneWydania, value))
                {
                    return;
                }

                _wyswietloneWydania = value;
                TriggerPropertyChanged(() => PobierzNoweDane);
                TriggerPropertyChanged(() => WydajNaOperatora);
                TriggerPropertyChanged(() => WydajWybranyNaOperatora);
                TriggerPropertyChanged(() => ZmienStanWydania);
                TriggerPropertyChanged(() => ZmienStanWydaniaZbiorczo);
                TriggerPropertyChanged(() => UstawDoSynchronizacji);
                TriggerPropertyChanged(() => UsunWybranyDokument);
                TriggerPropertyChanged(() => UsunDokumentyZbiorczo);
                TriggerPropertyChanged(() => WyszukajNosnik);
                TriggerPropertyChanged(() => PokazDokumentyWybranegoNosnika);
                TriggerPropertyChanged(() => WybierzScenariuszDlaWybranego);
                TriggerPropertyChanged(() => WybierzScenariuszDlaZaznaczonych);
                TriggerPropertyChanged(() => WyznaczScenariuszDlaWybranego);
                TriggerPropertyChanged(() => WyznaczScenariuszDlaZaznaczonych);
                TriggerPropertyChanged(() => UsunScenariuszDlaZaznaczonych);
                TriggerPropertyChanged(() => UsunScenariuszDlaWybranego);
                TriggerPropertyChanged(() => WyswietloneWydania);
            }
        }

        /// <summary>
        /// Selection of several rows. Replacing it re-notifies the bulk commands, whose CanExecute
        /// tests WybraneWydania.Any(). The timer handler also reads its Count to decide whether to
        /// reload.
        /// </summary>
        private ObservableCollection<WyswietlonyDokumentMagazynowy> _wybraneWydania;
        public ObservableCollection<WyswietlonyDokumentMagazynowy> WybraneWydania
        {
            get { return _wybraneWydania; }

            set
            {
                if (Equals(_wybraneWydania, value))
                {
                    return;
                }

                _wybraneWydania = value;
                TriggerPropertyChanged(() => PrzelaczAutoamtycznePobieranieDokumentow);
                TriggerPropertyChanged(() => WyswietlPozycje);
                TriggerPropertyChanged(() => WydajNaOperatora);
                TriggerPropertyChanged(() => ZmienStanWydaniaZbiorczo);
                TriggerPropertyChanged(() => OdswiezDokumenty);
                TriggerPropertyChanged(() => UsunDokumentyZbiorczo);
                TriggerPropertyChanged(() => WybierzScenariuszDlaZaznaczonych);
                TriggerPropertyChanged(() => WyznaczScenariuszDlaZaznaczonych);
                TriggerPropertyChanged(() => UsunScenariuszDlaZaznaczonych);
                TriggerPropertyChanged(() => WybraneWydania);
            }
        }

        private WyswietlonyDokumentMagazynowy _wybraneWydanie;
        /// <summary>
        /// Current row. Every single-document command uses WybraneWydanie != null as its
        /// CanExecute, so the notifications below are what enable or disable them.
        /// </summary>
        public WyswietlonyDokumentMagazynowy WybraneWydanie
        {
            get { return _wybraneWydanie; }

            set
            {
                if (Equals(_wybraneWydanie, value))
                {
                    return;
                }

                _wybraneWydanie = value;
                TriggerPropertyChanged(() => WydajWybranyNaOperatora);
                TriggerPropertyChanged(() => ZmienStanWydania);
                TriggerPropertyChanged(() => OdswiezWybranyDokument);
                TriggerPropertyChanged(() => UstawDoSynchronizacji);
                TriggerPropertyChanged(() => UsunWybranyDokument);
                TriggerPropertyChanged(() => PodgladNosnikaDoWybranegoDokumentu);
                TriggerPropertyChanged(() => PokazSpelnioneGrupyDlaWybranego);
                TriggerPropertyChanged(() => WybierzScenariuszDlaWybranego);
                TriggerPropertyChanged(() => WyznaczScenariuszDlaWybranego);
                TriggerPropertyChanged(() => UsunScenariuszDlaWybranego);
                TriggerPropertyChanged(() => WybraneWydanie);
            }
        }

        private ObservableCollection<WyswietlonaPozycjaDokumentuMagazynowego> _wyswietlonePozycje;
        /// <summary>
        /// Grouped positions of the selected documents, filled by WyswietlPozycjeExecute. Other
        /// paths only clear it.
        /// </summary>
        public ObservableCollection<WyswietlonaPozycjaDokumentuMagazynowego> WyswietlonePozycje
        {
            get { return _wyswietlonePozycje; }

            set
            {
                if (Equals(_wyswietlonePozycje, value))
                {
                    return;
                }

                _wyswietlonePozycje = value;
                TriggerPropertyChanged(() => PobierzNoweDane);
                TriggerPropertyChanged(() => WyswietlPozycje);
                TriggerPropertyChanged(() => UsunWybranyDokument);
                TriggerPropertyChanged(() => UsunDokumentyZbiorczo);
                TriggerPropertyChanged(() => WyswietlonePozycje);
            }
        }

        private ObservableCollection<WyswietlonaPozycjaDokumentuMagazynowego> _wybranePozycje;
        public ObservableCollection<WyswietlonaPozycjaDokumentuMagazynowego> WybranePozycje
        {
            get { return _wybranePozycje; }

            set
            {
                if (Equals(_wybranePozycje, value))
                {
                    return;
                }

                _wybranePozycje = value;
                TriggerPropertyChanged(() => WybranePozycje);
            }
        }

        private WyswietlonaPozycjaDokumentuMagazynowego _wybranaPozycja;
        public WyswietlonaPozycjaDokumentuMagazynowego WybranaPozycja
        {
            get { return _wybranaPozycja; }

            set
            {
                if (Equals(_wybranaPozycja, value))
                {
                    return;
                }

                _wybranaPozycja = value;
                TriggerPropertyChanged(() => WybranaPozycja);
            }
        }

        private ObservableCollection<string> _dostepneFiltryDat;
        public ObservableCollection<string> DostepneFiltryDat
        {
            get { return _dostepneFiltryDat; }

            set
            {
                if (Equals(_dostepneFiltryDat, value))
                {
                    return;
                }

                _dostepneFiltryDat = value;
                TriggerPropertyChanged(() => DostepneFiltryDat);
            }
        }

        private DateTime _dataOd;
        /// <summary>
        /// The only date WyswietlWydaniaExecute passes to the query; changing it notifies that
        /// command and the auto-fetch toggle.
        /// </summary>
        public DateTime DataOd
        {
            get { return _dataOd; }

            set
            {
                if (DateTime.Equals(_dataOd, value))
                {
                    return;
                }

                _dataOd = value;
                TriggerPropertyChanged(() => WyswietlWydania);
                TriggerPropertyChanged(() => PrzelaczAutoamtycznePobieranieDokumentow);
                TriggerPropertyChanged(() => DataOd);
            }
        }

        private DateTime _dataDo;
        /// <summary>
        /// Not used in any query in this class. It is only fed back into GetDataDo when WyliczDate
        /// runs.
        /// </summary>
        public DateTime DataDo
        {
            get { return _dataDo; }

            set
            {
                if (DateTime.Equals(_dataDo, value))
                {
                    return;
                }

                _dataDo = value;
                TriggerPropertyChanged(() => WyliczDate);
                TriggerPropertyChanged(() => DataDo);
            }
        }

        private bool _czyLicencjaAktywna;
        /// <summary>
        /// Besides the UI, the licence worker thread writes this property after verification. The
        /// equality check means a repeated value raises no notification.
        /// </summary>
        public bool CzyLicencjaAktywna
        {
            get { return _czyLicencjaAktywna; }

            set
            {
                if (_czyLicencjaAktywna == value)
                {
                    return;
                }

                _czyLicencjaAktywna = value;
                TriggerPropertyChanged(() => CzyLicencjaAktywna);
            }
        }

        private NosnikDoWyswietlenia _wybranyNosnik;
        /// <summary>
        /// Carrier found by WyszukajNosnikExecute. The carrier commands use WybranyNosnik != null
        /// as their CanExecute.
        /// </summary>
        public NosnikDoWyswietlenia WybranyNosnik
        {
            get { return _wybranyNosnik; }

            set
            {
                if (Equals(_wybranyNosnik, value))
                {
                    return;
                }

                _wybranyNosnik = value;
                TriggerPropertyChanged(() => WyszukajNosnik);
                TriggerPropertyChanged(() => PokazDokumentyWybranegoNosnika);
                TriggerPropertyChanged(() => PodgladWybranegoNosnika);
                TriggerPropertyChanged(() => WyczyscZawartoscWybranegoNosnika);
                TriggerPropertyChanged(() => WybranyNosnik);
            }
        }
        #endregion

        #region Komendy

        /// <summary>
        /// Like every command property here, the getter builds a new RelayCommand on each read.
        /// Raising a change for the property therefore makes the binding fetch a fresh command and
        /// evaluate its CanExecute again.
        /// </summary>
        public ICommand KonfiguracjaZrodel
        {
            get
            {
                return new RelayCommand(KonfiguracjaZrodelExecute, () => true);
            }
        }
        /// <summary>
        /// Checks the user's right to configure sources before the shared sources window opens.
        /// </summary>
        private void KonfiguracjaZrodelExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaKonfiguracjaZrodel);
            OtworzZarzadzanieZrodlami();
        }

        public ICommand WyliczDate
        {
            get
            {
                return new RelayCommand(WyliczDateExecute, () => true);
            }
        }
        /// <summary>
        /// The start date comes from the filter name alone, while the end date also gets the
        /// current DataDo to work from. Setting DataDo raises a WyliczDate notification again, and
        /// setting DataOd notifies WyswietlWydania.
        /// </summary>
        private void WyliczDateExecute()
        {
            DataOd = FiltryDatDokumentuMagazynowego.GetDataOd(Filtry.WydaniaFiltrDaty);
            DataDo = FiltryDatDokumentuMagazynowego.GetDataDo(Filtry.WydaniaFiltrDaty, DataDo);
        }

        public ICommand OtworzTypyNosnikow
        {
            get
            {
                return new RelayCommand(OtworzTypyNosnikowExecute, () => true);
            }
        }
        private void OtworzTypyNosnikowExecute()
        {
            // Each of these opener commands checks its own application function right and then
            // hands off to a shared method that shows the window.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaKonfiguracjaTypuNosnika);
            OtworzKonfiguracjeTypowNosnika();
        }

        public ICommand OtworzZarzadzanieNosnikami
        {
            get
            {
                return new RelayCommand(OtworzZarzadzanieNosnikamiExecute, () => true);
            }
        }
        private void OtworzZarzadzanieNosnikamiExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaZarzadzanieNosnikami);
            OtworzKonfiguracjeNosnikow();
        }

        public ICommand OtworzUstawieniaWydaniaNaOperatora
        {
            get
            {
                return new RelayCommand(OtworzUstawieniaWydaniaNaOperatoraExecute, () => true);
            }
        }
        /// <summary>
        /// Edits _ustawieniaWydawania in a property grid and persists the result to the current
        /// profile only when the dialog is confirmed.
        /// </summary>
        private void OtworzUstawieniaWydaniaNaOperatoraExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaUstawieniaWydaniaNaOperatora);
            bool czyZatwierdzone;
            // The returned object is stored in the field whether or not the user confirmed, so
            // later issues in this session use it even when it was not saved.
            _ustawieniaWydawania = (UstawieniaWydaniaNaOperatora)WyswietlJakoPropertyGrid(_ustawieniaWydawania, "Ustawienia wydawania", out czyZatwierdzone);
            if (czyZatwierdzone)
            {
                // The settings are stored as an XML string under the operator-issue setting kind
                // of the active profile, which is where the constructor reads them from.
                BazaUstawien.AktualizujUstawieniaAktualnegoProfilu(
                    RodzajUstawienia.WydaniaNaOperatora, SerializacjaXml.SerializeObjectToString(_ustawieniaWydawania));
            }
        }

        public ICommand OtworzUstawieniaWidocznosci
        {
            get
            {
                return new RelayCommand(OtworzUstawieniaWidocznosciExecute, () => true);
            }
        }
        private void OtworzUstawieniaWidocznosciExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaUstawieniaWidocznosci);
            bool czyZatwierdzone;
            // Unlike the operator settings, the visibility settings are written to their file even
            // when the dialog was not confirmed. Assigning Widocznosc also re-notifies the command
            // itself.
            Widocznosc = (UstawieniaWidocznosciWydania)WyswietlJakoPropertyGrid(Widocznosc, "Widoczność", out czyZatwierdzone);
            BazaUstawienPlikowych.DoPliku(Widocznosc);
        }


        public ICommand PobierzNoweDane
        {
            get
            {
                return new RelayCommand(PobierzNoweDaneExecute, () => true);
            }
        }
        /// <summary>
        /// Imports new issue documents from the configured sources and shows the imported ones;
        /// when nothing is imported the list stays empty.
        /// </summary>
        private void PobierzNoweDaneExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaPobieranieNowych);
            // Clearing the existing instances empties the grids before the import, which can take
            // a while.
            WyswietloneWydania.Clear();
            WyswietlonePozycje.Clear();
            var pobrane = Importuj(RodzajDokumentu.Wydanie);
            // Only a non-empty import replaces the list; otherwise the cleared collections stay
            // bound.
            if (pobrane.Any())
            {
                WyczyscIWyswietlWydanai(pobrane);
            }
        }

        public ICommand WyswietlWydania
        {
            get
            {
                return new RelayCommand(WyswietlWydaniaExecute, CanWyswietlWydaniaExecute);
            }
        }

        private bool CanWyswietlWydaniaExecute()
        {
            return true;
        }

        /// <summary>
        /// Reloads the list from the local store for documents from DataOd on. New empty
        /// collections are assigned first, so the selection and the dependent commands are reset
        /// even when the query returns nothing.
        /// </summary>
        private void WyswietlWydaniaExecute()
        {
            WyswietloneWydania = new ObservableCollection<WyswietlonyDokumentMagazynowy>();
            WybraneWydania = new ObservableCollection<WyswietlonyDokumentMagazynowy>();
            // The arguments false and StanDokumentu.Brak are passed unchanged to the store; DataDo
            // plays no part in this query.
            var pobrane = BazaWydania.PobierzDokumentyMagazynowe(DataOd, RodzajDokumentu.Wydanie, false, StanDokumentu.Brak);
            if (pobrane == null || !pobrane.Any())
            {
                return;
            }

            WyczyscIWyswietlWydanai(pobrane);
        }

        public ICommand PrzelaczAutoamtycznePobieranieDokumentow
        {
            get
            {
                return new RelayCommand(PrzelaczAutoamtycznePobieranieDokumentowExecute, () => true);
            }
        }
        /// <summary>
        /// Starts or stops the reload timer according to the current flag value, which the view is
        /// expected to have toggled before running the command.
        /// </summary>
        private void PrzelaczAutoamtycznePobieranieDokumentowExecute()
        {
            if (Filtry.WydaniaAutomatycznePobieranieDokumentow)
            {
                // A zero or negative interval switches the flag back off and shows an error, so
                // the timer is never created with an unusable period.
                if (Filtry.WydaniaInterwalAutomatycznegoPobieraniaDokumentow <= 0)
                {
                    Filtry.WydaniaAutomatycznePobieranieDokumentow = false;
                    MessageService.ShowError("Wprowadź interwał pobierania dokumentów");
                    return;
                }
                // The interval is held in seconds and the timer takes milliseconds; for example,
                // 30 becomes 30000 ms.
                var intaval = Filtry.WydaniaInterwalAutomatycznegoPobieraniaDokumentow * 1000;
                _automatycznePobieranieDokumentowTimer = new System.Timers.Timer(intaval);
                _automatycznePobieranieDokumentowTimer.Elapsed += AutomatycznePobieranieDokumentow_Elapsed;
                // AutoReset keeps the timer firing repeatedly; the Elapsed handler pauses and
                // restarts it around each reload.
                _automatycznePobieranieDokumentowTimer.AutoReset = true;
                _automatycznePobieranieDokumentowTimer.Enabled = true;
            }
            else
            {
                // Switching off disables and disposes the timer and drops the reference, so a
                // later start builds a new one.
                if (_automatycznePobieranieDokumentowTimer != null)
                {
                    _automatycznePobieranieDokumentowTimer.Enabled = false;
                    _automatycznePobieranieDokumentowTimer.Dispose();
                    _automatycznePobieranieDokumentowTimer = null;
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, not the UI thread, so WyswietlWydaniaExecute is handed to
        /// the UI dispatcher and replaces the bound collections there when the timer fires.
        /// </summary>
        private void AutomatycznePobieranieDokumentow_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The timer is paused while the reload runs, so a reload slower than the interval
            // cannot trigger overlapping Elapsed calls.
            _automatycznePobieranieDokumentowTimer.Stop();
            _automatycznePobieranieDokumentowTimer.Enabled = false;
            // With two or more documents selected the reload is skipped, because
            // WyswietlWydaniaExecute replaces WybraneWydania with an empty collection and would
            // drop that selection.
            if (WybraneWydania.Count <= 1 && CanWyswietlWydaniaExecute())
            {
                // Dispatcher.Invoke waits for the reload to finish on the UI thread before the
                // timer is restarted below.
                Application.Current.Dispatcher.Invoke(WyswietlWydaniaExecute);
            }
            _automatycznePobieranieDokumentowTimer.Enabled = true;
            _automatycznePobieranieDokumentowTimer.Start();
        }
        public ICommand WyszukajDokumentPoNumerze
        {
            get
            {
                return new RelayCommand<string>(WyszukajDokumentPoNumerzeExecute, numer => true);
            }
        }

        /// <summary>
        /// Public so it can be called directly as well as through the command; a blank number is
        /// rejected with an error before the store is queried.
        /// </summary>
        public void WyszukajDokumentPoNumerzeExecute(string numer)
        {
            if (string.IsNullOrWhiteSpace(numer))
            {
                MessageService.ShowError("Nie podano numeru dokumentu.");
                return;
            }
            // The lookup is passed the issue document kind; the shown list is then replaced by
            // whatever it returns. A null or empty result leaves an empty list.
            var pobrane = BazaWydania.PobierzDokumentyMagaznoweDoDokumentu(numer, RodzajDokumentu.Wydanie);
            WyczyscIWyswietlWydanai(pobrane);
        }

        public ICommand WyswietlPozycje
        {
            get
            {
                return new RelayCommand(
                    WyswietlPozycjeExecute,
                    () => WybraneWydania.Any());
            }
        }
        /// <summary>
        /// Builds one row per grouped position across all selected documents. Documents are handled
        /// per source because products and stocks are fetched per source.
        /// </summary>
        private void WyswietlPozycjeExecute()
        {
            // The grid is cleared first, so every early return below leaves it empty rather than
            // showing stale rows.
            WyswietlonePozycje.Clear();
            if (!WybraneWydania.Any())
            {
                return;
            }
            // Documents are grouped by source id; each group's key picks the source used for
            // product lookups and for the stock query.
            var grupyPoIdZrodla = WybraneWydania.GroupBy(x => x.Dokument.IdZrodla);
            var wszystkieWyswietlonePozycje = new List<WyswietlonaPozycjaDokumentuMagazynowego>();
            foreach (var grupa in grupyPoIdZrodla)
            {
                var zrodlo = AgregatZrodel.Get(grupa.Key);
                var wyswietlone = grupa.ToList();
                // All documents of one source must share a warehouse, since the per-warehouse
                // stock below is computed against a single symbol.
                var magazyny = wyswietlone.Select(x => x.Dokument.Magazyn).Distinct().ToList();
                if (magazyny.Count > 1)
                {
                    MessageService.ShowError("Zaznaczono dokumenty z różnych magazynów. Wyświetlenie pozycji nie jest możliwe.");
                    // Returning here also discards rows already built for earlier source groups,
                    // because they are added to the grid only after the loop ends.
                    return;
                }
                // Safe to take the first: the group is non-empty and the check above left exactly
                // one distinct warehouse.
                var magazyn = magazyny.First();
                var idDokumentow = wyswietlone.Select(x => x.Dokument.Id).ToList();
                var pozycje = BazaWydania.PobierzPozycjeDokumentowMagazynowych(idDokumentow);
                // Positions of the group's documents are merged by ZgrupujPozycje, and each merged
                // entry becomes one displayed row.
                var zgrupowane = ZgrupujPozycje(pozycje);
                var idTowarow = pozycje.Select(x => x.IdTowaruZrodla).Distinct().ToList();
                var towary = zrodlo.PobierzTowary(idTowarow);
                // Stock records of the group's products come from the local store (BazaWydania),
                // separately from the source's product data fetched just above.
                var stany = BazaWydania.PobierzStanyTowarow(grupa.Key, idTowarow);
                foreach (var zgrupowana in zgrupowane)
                {
                    var wPozycji = new WyswietlonaPozycjaDokumentuMagazynowego(zgrupowana);
                    wPozycji.KontekstMagazynu = magazyn;
                    var danyTowar = towary.FirstOrDefault(x => x.DanePodstawowe.Id == zgrupowana.IdTowaruZrodla);
                    if (danyTowar != null)
                    {
                        // Stock in the document's warehouse sums only the entries with its symbol,
                        // while the overall figure sums every entry. For example, A:5 and B:3 with
                        // warehouse A give 5 and 8.
                        wPozycji.StanWMagazynieDokumentu = danyTowar.Stany.Where(x => x.SymbolMagazynu == magazyn).Sum(x => x.Ilosc);
                        wPozycji.StanWMagazynach = danyTowar.Stany.Sum(x => x.Ilosc);
                    }

                    // Records for this product from BazaWydania.PobierzStanyTowarow are treated as
                    // the locations where a shortage was reported, as the variable name
                    // pusteLokalizacje says.
                    var stanyTowaru = stany.Where(x => x.IdTowaruExt == zgrupowana.IdTowaruZrodla).ToList();
                    if (stanyTowaru.Any())
                    {
                        // The position's locations are stored semicolon-joined; the split yields
                        // each location once.
                        var lokalizacjeWDokumencie = Laczenie.RozlaczSrednikUnikalne(zgrupowana.Lokalizacje);
                        var pusteLokalizacje = stanyTowaru.Select(x => x.Lokalizacja).ToList();
                        // If every location on the position is among the reported ones, the
                        // shortage is total; otherwise it is partial. For example, L1;L2 with only
                        // L1 reported gives Czesciowy. An empty location list also counts as
                        // total, because All is true on an empty sequence.
                        if (lokalizacjeWDokumencie.All(x => pusteLokalizacje.Contains(x)))
                        {
                            wPozycji.ZgloszoneBraki = RodzajBrakuWLokalizacjach.Calkowity;
                        }
                        else
                        {
                            wPozycji.ZgloszoneBraki = RodzajBrakuWLokalizacjach.Czesciowy;
                        }
                    }
                    else
                    {
                        // No reported records for the product at all means no shortage.
                        wPozycji.ZgloszoneBraki = RodzajBrakuWLokalizacjach.Brak;
                    }

                    wszystkieWyswietlonePozycje.Add(wPozycji);
                }
            }
            // Rows are added in one batch, and only after every source group passed the warehouse
            // check.
            WyswietlonePozycje.AddRange(wszystkieWyswietlonePozycje);
        }

        public ICommand WydajNaOperatora
        {
            get
            {
                return new RelayCommand(WydajNaOperatoraExecute, () => WybraneWydania.Any());
            }
        }
        /// <summary>
        /// Bulk issue: it validates the selection, optionally drops documents that have location
        /// shortages, then issues the remaining ones in one call and refreshes their rows in place.
        /// </summary>
        private void WydajNaOperatoraExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaWydanieZbiorcze);
            if (WybraneWydania == null
                || !WybraneWydania.Any())
            {
                MessageService.ShowError("Wybierzdokumenty, które mają być wydane na użytkownika");
                return;
            }

            // Every selected document must pass CzyMoznaWydac; the list of unmet conditions is
            // discarded here, and one failing document blocks the whole issue.
            if (WybraneWydania.Any(x =>
            {
                var niespelnione = new List<string>();
                return !x.CzyMoznaWydac(out niespelnione);
            }))
            {
                MessageService.ShowError("Niektórych z wybranych dokumentów nie można wydać na operatora.");
                return;
            }
            var id = WybraneWydania.Select(x => x.Dokument.Id).ToList();
            // One issue call serves a single source only; a selection spanning two or more source
            // ids is refused.
            var idZrodla = WybraneWydania.Select(x => x.Dokument.IdZrodla).Distinct().ToList();
            if (idZrodla.Count > 1)
            {
                MessageService.ShowError("Nie można wydawać dokumentów z wielu źródeł jednocześnie");
                return;
            }

            var zrodlo = idZrodla.First();
            var pozycje = BazaWydania.PobierzPozycjeDokumentowMagazynowych(id);
            var idTowarow = pozycje.Select(x => x.IdTowaruZrodla).Distinct().ToList();
            // Stock records for all products on the selected documents; when there are none, the
            // shortage question below is skipped.
            var wszystkieStany = BazaWydania.PobierzStanyTowarow(zrodlo, idTowarow);
            if (wszystkieStany.Any())
            {
                // Yields the positions with reported shortages in their locations; each carries
                // the id of its document.
                var pozycjeBezLokalizacji = PozycjeHelper.GetGdzieBrakWLokalizacjach(pozycje, wszystkieStany);
                if (pozycjeBezLokalizacji.Any())//mamy pozycje dla których w lokalizacjach nie ma towaru
                {
                    // Cancel aborts. Yes removes every document that has at least one such
                    // position. No issues all selected documents as they are.
                    var rezultat = MessageService.ShowQuestion("Wśród zaznaczonych dokumentów są pozycje dla których nie ma towaru w lokalizacjach. Czy usunąć je z listy?", "Braki", MessageBoxButton.YesNoCancel);
                    if (rezultat == MessageBoxResult.Cancel)
                    {
                        return;
                    }
                    if (rezultat == MessageBoxResult.Yes)
                    {
                        var idDokumentowDoUsuniecia = pozycjeBezLokalizacji.Select(x => x.IdDokumentu).ToList();
                        // Whole documents are dropped, not single positions. For example, ids 10,
                        // 11, 12 with a shortage in document 11 leave 10 and 12.
                        id = id.Where(x => !idDokumentowDoUsuniecia.Contains(x)).ToList();
                        // If removing the documents with shortages leaves nothing, an information
                        // message is shown and the issue is not called.
                        if (!id.Any())
                        {
                            MessageService.ShowInformation("Po usunięciu dokumentów z brakami nie pozostało nic do wydania.");
                            return;
                        }
                    }
                }
            }
            WydajDokumentyNaOperatora(id, _ustawieniaWydawania);
            // Only the issued rows are reloaded and swapped in place, so the rest of the list
            // keeps its order and content.
            OdswiezWydaniaNaZestawieniu(id);
        }

        public ICommand WydajWybranyNaOperatora
        {
            get
            {
                return new RelayCommand(WydajWybranyNaOperatoraExecute, () => WybraneWydanie != null);
            }
        }

        private void WydajWybranyNaOperatoraExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaWydaniePojedynczego);
            // Unlike the bulk command, the conditions that are not met are listed to the user, one
            // per line.
            if (!WybraneWydanie.CzyMoznaWydac(out var niespelnione))
            {
                MessageService.ShowError("Nie można wydać tego dokumentu: " + Environment.NewLine + Laczenie.ZlaczStringiEnter(niespelnione));
                return;
            }

            //sprawdza braki w lokalizacjach
            var id = new List<long>() { WybraneWydanie.Dokument.Id };
            var pozycje = BazaWydania.PobierzPozycjeDokumentowMagazynowych(id);
            var idTowarow = pozycje.Select(x => x.IdTowaruZrodla).ToList();
            // The stock query uses the selected document's own source, so no multi-source check is
            // needed.
            var wszystkieStany = BazaWydania.PobierzStanyTowarow(WybraneWydanie.Dokument.IdZrodla, idTowarow);
            var pozycjeBezLokalizacji = PozycjeHelper.GetGdzieBrakWLokalizacjach(pozycje, wszystkieStany);
            if (pozycjeBezLokalizacji.Any())
            {
                var nazwyTowarow = pozycjeBezLokalizacji.Select(x => x.NazwaTowaru).ToList();
                var zlaczoneNazwy = Laczenie.ZlaczStringi(nazwyTowarow, Environment.NewLine);
                // OK issues anyway and Cancel aborts; a single document is never trimmed, unlike
                // in the bulk command.
                if (MessageService.ShowQuestion("Dokument zawiera pozycje dla których zgłoszono braki we wszystkich lokalizacjach:" + Environment.NewLine + zlaczoneNazwy + Environment.NewLine +
                     "Czy chcesz wydać pomimo tego?", "Braki", MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
                {
                    return;
                }
            }
            WydajDokumentyNaOperatora(id, _ustawieniaWydawania);
            OdswiezWydaniaNaZestawieniu(id);
        }

        public ICommand ZmienStanWydania
        {
            get
            {
                return new RelayCommand(ZmienStanWydaniaExecute, () => WybraneWydanie != null);
            }
        }
        private void ZmienStanWydaniaExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaZmianaStanu);
            // The row is reloaded only when the shared state-change dialog reports a change.
            var zmieniono = ZmienStanDokumentu(WybraneWydanie.Dokument.Id);
            if (zmieniono)
            {
                OdswiezWydaniaNaZestawieniu(new List<long>() { WybraneWydanie.Dokument.Id });
            }
        }

        public ICommand ZmienStanWydaniaZbiorczo
        {
            get
            {
                return new RelayCommand(ZmienStanWydaniaZbiorczoExecute, () => WybraneWydania?.Any() ?? false);
            }
        }
        private void ZmienStanWydaniaZbiorczoExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaZmianaStanu);
            // Ids are copied before the shared call, so the refresh below targets exactly the
            // documents that were changed.
            var idWydan = WybraneWydania.Select(x => x.Dokument.Id).ToList();
            var zmieniono = ZmienStanDokumentow(idWydan);
            if (zmieniono)
            {
                OdswiezWydaniaNaZestawieniu(idWydan);
            }
        }

        public ICommand OdswiezDokumenty
        {
            get
            {
                return new RelayCommand(OdswiezDokumentyExecute, () => WybraneWydania?.Any() ?? false);
            }
        }
        private void OdswiezDokumentyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaOdswiezanieDokumentowZbiorcze);
            // Sends the selected documents with the logged-in user's id to Modul for a data
            // refresh; this method itself does not call OdswiezWydaniaNaZestawieniu.
            var dokumenty = WybraneWydania.Select(x => x.Dokument).ToList();
            Modul.OdswiezDaneDokumentow(dokumenty.ToList(), RodzajDokumentu.Wydanie, AdminPrefs.Instance.GetIdZalogowanego());
        }

        public ICommand OdswiezWybranyDokument
        {
            get
            {
                return new RelayCommand(OdswiezWybranyDokumentExecute, () => WybraneWydanie != null);
            }
        }
        private void OdswiezWybranyDokumentExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydanieOdswiezanieDokumentu);
            // Same refresh as the bulk command, for just the current row.
            Modul.OdswiezDaneDokumentow(new List<DaneDokumentu>() { WybraneWydanie.Dokument }, RodzajDokumentu.Wydanie, AdminPrefs.Instance.GetIdZalogowanego());
        }

        public ICommand UstawDoSynchronizacji
        {
            get
            {
                return new RelayCommand(UstawDoSynchronizacjiExecute, () => WybraneWydanie != null);
            }
        }
        private void UstawDoSynchronizacjiExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaUstawDoSynchronizacji);
            // The document is marked through the shared method, then its row is reloaded so the
            // new state shows.
            UstawDokumentDoSynchronziacji(WybraneWydanie.Dokument);
            OdswiezWydaniaNaZestawieniu(new List<long>() { WybraneWydanie.Dokument.Id });
        }

        public ICommand UsunWybranyDokument
        {
            get
            {
                return new RelayCommand(UsunWybranyDokumentExecute, () => WybraneWydanie != null);
            }
        }
        private void UsunWybranyDokumentExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaUsuwanieDokumentu);
            // The grid is changed only if the shared delete reports success.
            var usunieto = UsunDokument(WybraneWydanie.Dokument);
            if (usunieto)
            {
                // Positions are cleared because they may belong to the deleted document.
                WyswietlonePozycje.Clear();
                WyswietloneWydania.Remove(WybraneWydanie);
                // Clearing the selection re-notifies the single-document commands, which then
                // become disabled.
                WybraneWydanie = null;
            }
        }

        public ICommand UsunDokumentyZbiorczo
        {
            get
            {
                return new RelayCommand(UsunDokumentyZbiorczoExecute, () => WybraneWydania?.Any() ?? false);
            }
        }
        private void UsunDokumentyZbiorczoExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaUsuwanieZbiorcze);
            // Ids are taken before WybraneWydania is cleared below; afterwards the selection would
            // no longer hold them.
            var id = WybraneWydania.Select(x => x.Dokument.Id).ToList();
            var usunieto = UsunDokumenty(id);
            if (usunieto)
            {
                WyswietlonePozycje.Clear();
                WybraneWydania.Clear();
                // Each deleted id is looked up among the shown rows; an id with no row shown is
                // skipped.
                foreach (var idUsunietego in id)
                {
                    var wyswietlony =
                        WyswietloneWydania.FirstOrDefault(x => x.Dokument.Id == idUsunietego);
                    if (wyswietlony != null)
                    {
                        WyswietloneWydania.Remove(wyswietlony);
                    }
                }
            }
        }

        public ICommand PodgladNosnikaDoWybranegoDokumentu
        {
            get
            {
                return new RelayCommand(PodgladNosnikaDoWybranegoDokumentuExecute, () => WybraneWydanie != null);
            }
        }
        /// <summary>
        /// Opens the carrier preview for the current document; no permission check is made here.
        /// </summary>
        private void PodgladNosnikaDoWybranegoDokumentuExecute()
        {
            UruchomPodgladNosnikaDoDokumentu(WybraneWydanie.Dokument);
        }

        public ICommand WyszukajNosnik
        {
            get
            {
                return new RelayCommand<string>(WyszukajNosnikExecute, CanWyszukajNosnikExecute);
            }
        }

        /// <summary>
        /// A blank scanned code disables the search command.
        /// </summary>
        public bool CanWyszukajNosnikExecute(string kodNosnika)
        {
            return !string.IsNullOrWhiteSpace(kodNosnika);
        }

        /// <summary>
        /// Looks up carriers by barcode and, when exactly one matches, selects it and lists its
        /// documents.
        /// </summary>
        public void WyszukajNosnikExecute(string kodNosnika)
        {
            // The previous carrier is cleared first, so a failed search leaves no carrier selected
            // and the carrier commands disabled.
            WybranyNosnik = null;
            var znalezione = BazaNosniki.ZnajdzNosnikPoKodzie(kodNosnika);
            if (znalezione == null
                || !znalezione.Any())
            {
                MessageService.ShowInformation("Nie znaleziono nośników z kodem kreskowym: " + kodNosnika);
                return;
            }
            // Zero matches show an information message; two or more matches are treated as an
            // error and nothing is selected.
            if (znalezione.Count != 1)
            {
                MessageService.ShowError(string.Format("Nieprawidłowa liczba nośników: {0}", znalezione.Count));
                return;
            }
            var wybrany = znalezione.First();
            WybranyNosnik = wybrany;
            WyswietlDokumentyWybranegoNosnika();
        }

        /// <summary>
        /// Lists the documents of the carrier already selected, without a new barcode search.
        /// </summary>
        public ICommand PokazDokumentyWybranegoNosnika
        {
            get
            {
                return new RelayCommand(
                    () => { WyswietlDokumentyWybranegoNosnika(); },
                    () => WybranyNosnik != null);
            }
        }

        public ICommand PodgladWybranegoNosnika
        {
            get
            {
                return new RelayCommand(
                    () => { UruchomPodgladNosnika(WybranyNosnik.IdNosnika); },
                    () => WybranyNosnik != null);
            }
        }

        public ICommand WyczyscZawartoscWybranegoNosnika
        {
            get
            {
                return new RelayCommand(WyczyscZawartoscWybranegoNosnikaExecute, () => WybranyNosnik != null);
            }
        }
        /// <summary>
        /// Checks the right to clear a carrier, then empties the selected carrier through the
        /// shared method.
        /// </summary>
        private void WyczyscZawartoscWybranegoNosnikaExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaCzyszczenieNosnika);
            WyczyscNosnik(WybranyNosnik.IdNosnika);
        }


        public ICommand PokazSpelnioneGrupyDlaWybranego
        {
            get
            {
                // Shows which condition groups the current document meets, using the shared group
                // check.
                return new RelayCommand(() => { PokazGrupyDokumentu(WybraneWydanie.Dokument); },
                    () => WybraneWydanie != null);
            }
        }

        public ICommand WybierzScenariuszDlaWybranego
        {
            get
            {
                // CanExecute is always true here, so the execute method checks for a missing
                // selection itself and reports it.
                return new RelayCommand(WybierzScenariuszDlaWybranegoExecute, () => true);
            }
        }

        /// <summary>
        /// Lets the user pick a scenario for the current row only.
        /// </summary>
        public void WybierzScenariuszDlaWybranegoExecute()
        {
            if (WybraneWydanie == null)
            {
                MessageService.ShowError("Najpierw trzeba wybrać dokument");
                return;
            }
            UstawScenariuszeDlaWydan(new List<long>() { WybraneWydanie.Dokument.Id });
        }

        public ICommand WybierzScenariuszDlaZaznaczonych
        {
            get
            {
                return new RelayCommand(WybierzScenariuszDlaZaznaczonychExecute, () => WybraneWydania?.Any() ?? false);
            }
        }

        public void WybierzScenariuszDlaZaznaczonychExecute()
        {
            // Repeats the CanExecute test, since this public method can also be called directly.
            if (!(WybraneWydania?.Any() ?? false))
            {
                MessageService.ShowError("Najpierw trzeba wybrać dokument");
                return;
            }
            var idWydan = WybraneWydania.Select(x => x.Dokument.Id).ToList();
            UstawScenariuszeDlaWydan(idWydan);
        }

        public ICommand WyznaczScenariuszDlaWybranego
        {
            get
            {
                return new RelayCommand(WyznaczScenariuszDlaWybranegoExecute, () => WybraneWydanie != null);
            }
        }
        /// <summary>
        /// Computes a scenario automatically for the current row; no permission check is made here.
        /// </summary>
        private void WyznaczScenariuszDlaWybranegoExecute()
        {
            WyznaczScenariuszDlaPojedynczego(WybraneWydanie);
        }

        public ICommand WyznaczScenariuszDlaZaznaczonych
        {
            get
            {
                return new RelayCommand(WyznaczScenariuszDlaZaznaczonychExecute, () =>
                                                                          WybraneWydania?.Any() ?? false);
            }
        }

        /// <summary>
        /// Computes scenarios for a snapshot of the selection taken at the time of the call.
        /// </summary>
        private void WyznaczScenariuszDlaZaznaczonychExecute()
        {
            WyznaczScenariusze(WybraneWydania.ToList());
        }

        public ICommand UsunScenariuszDlaZaznaczonych
        {
            get
            {
                return new RelayCommand(
                    UsunScenariuszDlaZaznaczonychExecute,
                    () => (WybraneWydania?.Any() ?? false));
            }
        }

        private void UsunScenariuszDlaZaznaczonychExecute()
        {
            // Removes scenarios only after the user confirms with Yes; the question shows how many
            // documents are selected.
            if (MessageService.ShowQuestion(
                $"Czy na pewno usunąć scenariusze dla dokumentów: {WybraneWydania.Count}?")
                != MessageBoxResult.Yes)
            {
                return;
            }

            UsunScenariusze(WybraneWydania.ToList());
        }

        public ICommand UsunScenariuszDlaWybranego
        {
            get
            {
                return new RelayCommand(
                    UsunScenariuszDlaWybranegoExecute,
                    () => WybraneWydanie != null);
            }
        }
        /// <summary>
        /// Single-document version; the question names the document by its number in the source
        /// system.
        /// </summary>
        private void UsunScenariuszDlaWybranegoExecute()
        {
            if (MessageService.ShowQuestion(
                "Czy na pewno usunąć scenariusz dla dokumentu " + WybraneWydanie.Dokument.NumerDokumentuZrodla + "?")
                != MessageBoxResult.Yes)
            {
                return;
            }

            UsunScenariusze(new List<WyswietlonyDokumentMagazynowy>() { WybraneWydanie });
        }


        #endregion

        #region Komendy - pozostałe

        public ICommand KonfiguracjaGrupDlaDokumentow
        {
            get { return new RelayCommand(KonfiguracjaGrupDlaDokumentowExecute, () => true); }
        }

        /// <summary>
        /// Opens the shared condition-group editor for the issue group definitions; the scenario
        /// mapping and group settings windows below read the same setting kind.
        /// </summary>
        private void KonfiguracjaGrupDlaDokumentowExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaKonfiguracjaGrupDokumentow);
            KonfiguracjaGrupWarunkow(RodzajUstawienia.DefinicjeGrupWydania);
        }

        public ICommand UstawieniaMapowaniaScenariuszy
        {
            get
            {
                return new RelayCommand(UstawieniaMapowaniaScenariuszyExecute, () => true);
            }
        }
        /// <summary>
        /// Maps condition groups to scenario dictionary values; it needs at least one group and one
        /// scenario value before the window opens.
        /// </summary>
        private void UstawieniaMapowaniaScenariuszyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaMapowanieScenariuszy);
            // Group definitions are read from the issue group definitions setting kind, the same
            // one KonfiguracjaGrupDlaDokumentowExecute edits.
            var zrodloGrupScenariuszy = new ZrodloWarunkowWydania(WindowService, BazaUstawien, MessageService,
                RodzajUstawienia.DefinicjeGrupWydania);
            var grupy = zrodloGrupScenariuszy.GetGrupy();
            if (grupy == null
                || !grupy.Any())
            {
                MessageService.ShowError("Nie zdefiniowano żadnych grup dla dokumentów.");
                return;
            }
            // The dictionary is read afresh here, not from _slownikScenariuszy, so the mapping
            // sees the current values.
            var slowniki = _slowniki.GetWartosciSlownika(SlownikDefionowany.ScenariuszKompletacji);
            if (slowniki == null
                || !slowniki.Any())
            {
                MessageService.ShowError("Nie zdefiniowano żadnych wartości w słowniku scenariuszy.");
                return;
            }
            // The mapping window stores its result under the group-to-issue-scenario setting kind.
            var zwm = new View.USTAWIENIA.GrupaWarunkowNaWartoscSlownikaViewModel(grupy, slowniki, BazaUstawien,
                RodzajUstawienia.GrupaWarunkowNaScenariuszWydania, MessageService);
            WindowService.ShowWindow(zwm, "Grupy na scenariusze");
        }

        public ICommand KonfiguracjaScenariuszyUzytkownika
        {
            get
            {
                return new RelayCommand(KonfiguracjaScenariuszyUzytkownikaExecute, () => true);
            }
        }
        private void KonfiguracjaScenariuszyUzytkownikaExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaScenariuszeUzytkownika);
            // The permission group id comes from the operator-issue settings currently held in
            // _ustawieniaWydawania.
            var scenariusze = new ScenariuszeUzytkownikaViewModel(
                BazaWydania, _slowniki, UzytkownicyPoid, MessageService, _ustawieniaWydawania.IdGrupyUprawnien, WindowService);
            WindowService.ShowWindow(scenariusze, "Zarządzanie scenariuszami");
        }

        public ICommand OtworzUstawieniaDlaGrup
        {
            get
            {
                return new RelayCommand(OtworzUstawieniaDlaGrupExecute, () => true);
            }
        }
        private void OtworzUstawieniaDlaGrupExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaUstawieniaDlaGrup);
            var zrodloGrupScenariuszy = new ZrodloWarunkowWydania(WindowService, BazaUstawien, MessageService,
                RodzajUstawienia.DefinicjeGrupWydania);
            // This window takes group references, not full group definitions, and also requires at
            // least one to exist.
            var grupy = zrodloGrupScenariuszy.GetReferencjeGrup();
            if (grupy == null
                || !grupy.Any())
            {
                MessageService.ShowError("Nie zdefiniowano żadnych grup dla dokumentów.");
                return;
            }
            var vm = new UstawieniaDlaGrupWarunkowViewModel(MessageService, WindowService, BazaUstawien, grupy);
            WindowService.ShowWindow(vm, "Ustawienia dla grup");
        }

        public ICommand OtworzParametryApi
        {
            get
            {
                return new RelayCommand(OtworzParametryApiExecute, () => true);
            }
        }
        /// <summary>
        /// Each of these opener commands checks its own application function right and then shows a
        /// shared window.
        /// </summary>
        private void OtworzParametryApiExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaParametryApi);
            WyswietlParametryApi();
        }

        public ICommand OtworzParametryKolektora
        {
            get
            {
                return new RelayCommand(OtworzParametryKolektoraExecute,
                    () => true);
            }
        }
        private void OtworzParametryKolektoraExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaParametryKolektora);
            WyswietlParametryKolektora();
        }

        public ICommand OtworzUstawieniaWydruku
        {
            get
            {
                return new RelayCommand(OtworzUstawieniaWydrukuExecute, () => true);
            }
        }
        private void OtworzUstawieniaWydrukuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaUstawieniaWydruku);
            WyswietlUstawieniaDrukarek();
        }

        public ICommand KonfiguracjaImportu
        {
            get
            {
                return new RelayCommand(KonfiguracjaImportuExecute, () => true);
            }
        }
        /// <summary>
        /// The import settings have no right of their own and take the sources configuration right.
        /// </summary>
        private void KonfiguracjaImportuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaKonfiguracjaZrodel);
            // Import settings are read from the current profile and saved back under the same
            // setting kind by the shared property-grid helper.
            var ustawienia = BazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaImportu>(RodzajUstawienia.UstawieniaImportuWydan);
            KonfiguracjaPropertyGridZapis(ustawienia, "Ustawienia importu", BazaUstawien, RodzajUstawienia.UstawieniaImportuWydan, MessageService);
        }

        public ICommand WyswietlStanyTowaruWLokalizacjach
        {
            get
            {
                return new RelayCommand(WyswietlStanyTowaruWLokalizacjachExecute, () => true);
            }
        }
        /// <summary>
        /// Checks the right to view stock, then shows the shared product stock window.
        /// </summary>
        private void WyswietlStanyTowaruWLokalizacjachExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaStanyTowarow);
            WyswietlStanyTowaru();
        }

        public ICommand OtworzDefinicjeWydrukow
        {
            get
            {
                return new RelayCommand(OtworzDefinicjeWydrukowExecute, () => true);
            }
        }
        private void OtworzDefinicjeWydrukowExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.WydaniaDefinicjeWydrukow);
            // File dialog services are created for each opening; the definitions are limited to
            // warehouse documents of the issue kind and checked with the issue rights object.
            var vm = new DefinicjeWydrukowViewModel(Zrodlo.DokumentMagazynowy, RodzajDefinicjiWydruku.Wydanie, DefinicjeWydrukkow, EdycjaDefinicjiWydruku, new SaveFileDialogService(), new OpenFileDialogService(),
                                                    WindowService, MessageService, new UprawnieniaDefinicjiWydrukowWydania());
            WindowService.ShowWindow(vm, "Definicje wydruków");
        }

        #endregion

        #region Metody

        /// <summary>
        /// Replaces the list with the documents assigned to the selected carrier, or leaves it
        /// empty with a message when there are none.
        /// </summary>
        private void WyswietlDokumentyWybranegoNosnika()
        {
            if (WybranyNosnik == null)
            {
                MessageService.ShowError("Brak wybranego nośnika.");
                return;
            }
            // The list is cleared before the query, so a carrier with no documents shows an empty
            // grid.
            WyswietloneWydania.Clear();
            var pobrane = BazaNosniki.PobierzDokumentyZNosnika(WybranyNosnik.IdNosnika);
            if (pobrane == null
                || !pobrane.Any())
            {
                MessageService.ShowInformation("Brak dokumentów przypisanych do nośnika: " + WybranyNosnik.Nazwa);
                return;
            }

            WyczyscIWyswietlWydanai(pobrane);
        }

        /// <summary>
        /// Always swaps in new collections, so selection-dependent commands are notified even when
        /// the result is empty or null.
        /// </summary>
        private void WyczyscIWyswietlWydanai(List<DaneDokumentu> pobrane)
        {
            WyswietloneWydania = new ObservableCollection<WyswietlonyDokumentMagazynowy>();
            if (pobrane == null || !pobrane.Any())
            {
                return;
            }

            // Builds display rows using the scenario values cached in the constructor.
            var doWyswietlenia = UzupelnijWyswietlaneDokumenty(pobrane, _slownikScenariuszy).ToObservableCollection();
            WyswietloneWydania = doWyswietlenia;
        }

        /// <summary>
        /// Writes the chosen scenario to the store for all given ids, then updates matching shown
        /// rows in place rather than reloading them.
        /// </summary>
        private void UstawScenariuszeDlaWydan(List<long> idWydan)
        {
            var scenariusze = _slowniki.GetWartosciSlownika(SlownikDefionowany.ScenariuszKompletacji);
            // A null result means the picker was closed without a choice, and nothing is changed.
            var wartosc = WybierzWartoscSlownika(scenariusze, "Wybór scenariusza", string.Empty, WindowService);
            if (wartosc != null)
            {
                // The change is recorded with the logged-in user's id.
                BazaWydania.AktualizujScenariuszWydania(idWydan, wartosc.ID, AdminPrefs.Instance.GetIdZalogowanego());
                // Rows are patched by setting both the id and the dictionary value, so the grid
                // shows the new scenario without another query.
                var doZmiany = WyswietloneWydania.Where(x => idWydan.Contains(x.Dokument.Id)).ToList();
                foreach (var wydanie in doZmiany)
                {
                    wydanie.Dokument.IdScenariusza = wartosc.ID;
                    wydanie.Scenariusz = wartosc;
                }
            }
        }

        /// <summary>
        /// The service is built with the logged-in user's id; it returns success and, through the
        /// out parameter, a message shown on failure.
        /// </summary>
        private void WyznaczScenariuszDlaPojedynczego(WyswietlonyDokumentMagazynowy doWyznaczenia)
        {
            var dokument = doWyznaczenia.Dokument;
            string wynik;
            var udane = new WyznaczanieScenariuszyService(BazaUstawien, BazaWydania, AdminPrefs.Instance.GetIdZalogowanego())
                                                 .WyznaczDlaDokumentu(dokument, out wynik);
            // The row is reloaded whether or not the computation succeeded, then any failure is
            // reported.
            OdswiezWydaniaNaZestawieniu(new List<long>() { dokument.Id });
            if (!udane)
            {
                MessageService.ShowError("Nie udało się wyznaczyć scenariusza: " + wynik);
            }
        }

        private void WyznaczScenariusze(List<WyswietlonyDokumentMagazynowy> doWyznaczenia)
        {
            var dokumenty = doWyznaczenia.Select(x => x.Dokument).ToList();
            // The bulk computation reports no per-document result; all rows are reloaded
            // afterwards to show whatever was saved.
            new WyznaczanieScenariuszyService(BazaUstawien, BazaWydania, AdminPrefs.Instance.GetIdZalogowanego()).WyznaczDlaWielu(dokumenty);
            var id = dokumenty.Select(x => x.Id).ToList();
            OdswiezWydaniaNaZestawieniu(id);
        }

        private void UsunScenariusze(List<WyswietlonyDokumentMagazynowy> doUsuniecia)
        {
            var id = doUsuniecia.Select(x => x.Dokument.Id).ToList();
            // Writes 0 as the scenario id for every given document, with the logged-in user's id,
            // then reloads their rows.
            BazaWydania.AktualizujScenariuszWydania(id, 0, AdminPrefs.Instance.GetIdZalogowanego());
            OdswiezWydaniaNaZestawieniu(id);
        }

        /// <summary>
        /// Reloads the given documents from the store and swaps each shown row for its fresh
        /// version at the same position, so sorting and neighbours stay put.
        /// </summary>
        private void OdswiezWydaniaNaZestawieniu(List<long> idWydan)
        {
            var pobrane = BazaWydania.PobierzDokumentyMagazynowe(idWydan);
            var wyswietlone = UzupelnijWyswietlaneDokumenty(pobrane, _slownikScenariuszy);
            // Iterates over a snapshot, because rows are removed from and inserted into
            // WyswietloneWydania inside the loop.
            foreach (var wydanie in WyswietloneWydania.Where(x => idWydan.Contains(x.Dokument.Id)).ToList())
            {
                // The index is taken before removal and reused for the insert. For example, rows
                // A(1), B(2), C(3) refreshed for id 2 give index 1; B is removed and B' is
                // inserted at 1.
                var indeksPodmienianego = WyswietloneWydania.IndexOf(wydanie);
                WyswietloneWydania.Remove(wydanie);
                var zmiana = wyswietlone.FirstOrDefault(x => x.Dokument.Id == wydanie.Dokument.Id);
                // If the store no longer returns a document, its row is removed and not replaced.
                if (zmiana != null)
                {
                    WyswietloneWydania.Insert(indeksPodmienianego, zmiana);
                }
            }
        }
        #endregion
    }
}
