/*
 * Builds the editable list of export methods for one source module and writes it back into a
 * shared method configuration. The constructor reads each carrier's account list from the settings
 * store once. It then pairs each available method with its saved record, or a fresh one, and with
 * the accounts its stored ids still resolve to. Search fills WyszukaneMetody from DostepneMetody,
 * and selecting a method fills DostepneKonta with that carrier's accounts. PrzedZapisem copies
 * each row's accounts back into its record before handing all records to the configuration.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.MODULY;
using DorvaTor.View.USTAWIENIA;

namespace DorvaTor.View.KONFIGURACJA
{
    public class KonfiguracjaMetodViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Every row built by the constructor, one per method passed in; searching never removes
        /// rows from this collection.
        /// </summary>
        private ObservableCollection<MetodaEksportuDoKonfiguracji> _dostepneMetody;
        /// <summary>
        /// Rows currently shown: all of DostepneMetody, or the subset matching SzukanaMetoda after
        /// the WyszukajMetode command has run.
        /// </summary>
        private ObservableCollection<MetodaEksportuDoKonfiguracji> _wyszukaneMetody;
        /// <summary>
        /// Search text; changing it does not filter anything by itself, because filtering happens
        /// only when WyszukajMetodeExecute runs.
        /// </summary>
        private string _szukanaMetoda;
        /// <summary>
        /// Row chosen in the list; WybranoMetodeExecute reads its carrier interface and needs it to
        /// be set.
        /// </summary>
        private MetodaEksportuDoKonfiguracji _wybranaMetoda;
        /// <summary>
        /// Accounts offered for the selected method; replaced as a whole collection on every
        /// selection.
        /// </summary>
        private ObservableCollection<IKontoDostepowe> _dostepneKonta;
        /// <summary>
        /// Configuration object passed in by the caller; records are read from it for the module in
        /// the constructor and handed back to it in PrzedZapisem.
        /// </summary>
        private KonfiguracjaMetod _ustawienia;

        /// <summary>
        /// Module whose records are read, and for which new records are created when a method has
        /// no saved configuration.
        /// </summary>
        private Zrodlo _modul;

        #region Konta

        /// <summary>
        /// One list per carrier, filled once in the constructor; each falls back to an empty list
        /// when its setting is absent, so the lookups below never see null.
        /// </summary>
        private List<IKontoDostepowe> _dostepneKontaPoczty;
        private List<IKontoDostepowe> _dostepneKontaApaczka;
        private List<IKontoDostepowe> _dostepneKontaDhl24;
        private List<IKontoDostepowe> _dostepneKontaDPD;
        private List<IKontoDostepowe> _dostepneKontaGeis;
        private List<IKontoDostepowe> _dostepneKontaInPost;
        private List<IKontoDostepowe> _dostepneKontaInPostShipX;
        private List<IKontoDostepowe> _dostepneKontaPaczkomaty;
        private List<IKontoDostepowe> _dostepneKontaUps;

        private List<IKontoDostepowe> _dostepneKontaGlsDe;
        private List<IKontoDostepowe> _dostepneKontaGls;
        #endregion

        /// <summary>
        /// These five fields are set only by the longer constructor; through the shorter one they
        /// keep their defaults (null and false), which keeps the WarunkowyWyborKonta command
        /// disabled.
        /// </summary>
        private readonly IBazaUstawien _bazaUstawien;
        private readonly bool _warunkowyWyborKonta;
        private readonly IZrodloWarunkowWyboruKonta _zrodloWarunkowWyboruKonta;
        private readonly IMessageBoxService _messageService;
        private readonly IWindowService _windowService;

        /// <summary>
        /// The source modules' form: accounts of the current profile; with warunkowyWyborKonta the
        /// conditional account choice of the source (zrodloWarunkowWyboruKonta) can be set up from here.
        /// </summary>
        public KonfiguracjaMetodViewModel(Zrodlo modul, List<MetodaEksportu> dostepneMetody, IBazaUstawien ustawienia, ref KonfiguracjaMetod konfiguracjaMetod,
            bool warunkowyWyborKonta, IZrodloWarunkowWyboruKonta zrodloWarunkowWyboruKonta, IMessageBoxService messageService, IWindowService windowService)
            : this(modul, dostepneMetody, ustawienia, AdminPrefs.Instance.GetIdProfilu(), ref konfiguracjaMetod)
        {
            // Assigned only after the chained constructor has finished, so that constructor cannot
            // use any of these values.
            _bazaUstawien = ustawienia;
            _warunkowyWyborKonta = warunkowyWyborKonta;
            _zrodloWarunkowWyboruKonta = zrodloWarunkowWyboruKonta;
            _messageService = messageService;
            _windowService = windowService;
        }

        /// <summary>
        /// The profile id is used only for GLS, GLS DE and DPD accounts, which are fetched with
        /// PobierzUstawienie and decoded; the other carriers go through
        /// PobierzUstawienieAktualnegoProfilu, which does not take profilUstawien.
        /// </summary>
        public KonfiguracjaMetodViewModel(Zrodlo modul, List<MetodaEksportu> dostepneMetody, IBazaUstawien ustawienia, int profilUstawien, ref KonfiguracjaMetod konfiguracjaMetod)
        {
            _modul = modul;
            _ustawienia = konfiguracjaMetod;

            // Saved records of this module; a method without a record here gets a new one in the
            // loop below.
            var konfiguracjeMetodDlaModulu = _ustawienia.GetKonfiguracjeDlaModulu(modul);

            DostepneMetody = new ObservableCollection<MetodaEksportuDoKonfiguracji>();

            _dostepneKontaPoczty = ustawienia.PobierzUstawienieAktualnegoProfilu<Model.PRZEWOZNIK.POCZTAPOLSKA.KontaPocztyPolskiej>(RodzajUstawienia.PocztaPolskaKonta)?.GetDaneKonta() ?? new List<IKontoDostepowe>();
            _dostepneKontaApaczka = ustawienia.PobierzUstawienieAktualnegoProfilu<Model.APACZKA.KontaApaczka>(RodzajUstawienia.ApaczkaKonta)?.GetDaneKonta() ?? new List<IKontoDostepowe>();
            _dostepneKontaInPost = ustawienia.PobierzUstawienieAktualnegoProfilu<ModelSTD.PRZEWOZNIK.INPOST.UstawieniaInPost>(RodzajUstawienia.InPostKonta)?.GetDaneKonta() ?? new List<IKontoDostepowe>();
            _dostepneKontaInPostShipX = ((KontaDostepoweBase)ustawienia.PobierzUstawienieAktualnegoProfilu<Model.PRZEWOZNIK.INPOST_SHIPX.KontaInPostShipX>(RodzajUstawienia.InPostShipXKonta))?.GetDaneKonta() ?? new List<IKontoDostepowe>();
            // For these three carriers the stored setting is fetched for the given profile and
            // then decoded; a null at any step of the chain ends in an empty list.
            _dostepneKontaGls = ustawienia.PobierzUstawienie(profilUstawien, 0, string.Empty, RodzajUstawienia.GlsKonta)?.Dekoduj<Model.PRZEWOZNIK.GLS.UstawieniaGls>()?.GetDaneKonta() ?? new List<IKontoDostepowe>();
            _dostepneKontaGlsDe = ustawienia.PobierzUstawienie(profilUstawien, 0, string.Empty, RodzajUstawienia.GlsDeKonta)?.Dekoduj<Model.PRZEWOZNIK.GLS_DE.KontaGlsDe>()?.GetDaneKonta() ?? new List<IKontoDostepowe>();
            _dostepneKontaDPD = ustawienia.PobierzUstawienie(profilUstawien, 0, string.Empty, RodzajUstawienia.DpdKonta)?.Dekoduj<Model.PRZEWOZNIK.DPD.KontaDPD>()?.GetDaneKonta() ?? new List<IKontoDostepowe>();
            _dostepneKontaPaczkomaty = ustawienia.PobierzUstawienieAktualnegoProfilu<Model.PRZEWOZNIK.PACZKOKMATY.KontaPaczkomaty>(RodzajUstawienia.InPostPaczkomaty)?.GetDaneKonta() ?? new List<IKontoDostepowe>();
            _dostepneKontaGeis = ustawienia.PobierzUstawienieAktualnegoProfilu<ModelSTD.PRZEWOZNIK.GEIS.KontaGeis>(RodzajUstawienia.GeisKonta)?.GetDaneKonta() ?? new List<IKontoDostepowe>();
            _dostepneKontaDhl24 = ustawienia.PobierzUstawienieAktualnegoProfilu<ModelSTD.PRZEWOZNIK.DHL.UstawieniaDhl24>(RodzajUstawienia.Dhl24Konta)?.GetDaneKonta() ?? new List<IKontoDostepowe>();
            _dostepneKontaUps = ustawienia.PobierzUstawienieAktualnegoProfilu<Model.PRZEWOZNIK.UPS.KontaUps>(RodzajUstawienia.UpsKonta)?.GetDaneKonta() ?? new List<IKontoDostepowe>();

            DostepneKonta = new ObservableCollection<IKontoDostepowe>();

            foreach (var dm in dostepneMetody)
            {
                // Records are matched by method; if the module holds several records for one
                // method, only the first is used.
                var konfiguracja = konfiguracjeMetodDlaModulu.Where(r => r.Metoda == dm.Metoda).FirstOrDefault();
                if (konfiguracja == null)
                {
                    // Record for a method with no saved configuration yet; it goes into the list
                    // saved by PrzedZapisem, so saving creates it.
                    konfiguracja = new RekordKonfiguracjiMetody(dm.Metoda, _modul);
                }

                List<IKontoDostepowe> konta = new List<IKontoDostepowe>();
                // Each stored account id is resolved against the carrier list chosen by the
                // method's interface; ids with no matching account are skipped.
                foreach (var guidString2 in konfiguracja.PrzypisaneKonta)
                {
                    // Both sides pass through Guid and back to string, so ids that differ only in
                    // text form, such as upper versus lower case hex, still match.
                    var guidS = new Guid(guidString2).ToString();
                    IKontoDostepowe konto = null;
                    // The interface comes from MetodyEksportu for the record's method and decides
                    // which cached account list is searched.
                    if (MetodyEksportu.Instance.GetMetoda(konfiguracja.Metoda).Interfejs == InterfejsPrzewoznika.Apaczka)
                    {
                        konto = _dostepneKontaApaczka.FirstOrDefault(k => new Guid(k.Id).ToString() == guidS);
                    }
                    else if (MetodyEksportu.Instance.GetMetoda(konfiguracja.Metoda).Interfejs == InterfejsPrzewoznika.InPostWebTrucker)
                    {
                        konto = _dostepneKontaInPost.FirstOrDefault(k => new Guid(k.Id).ToString() == guidS);
                    }
                    else if (MetodyEksportu.Instance.GetMetoda(konfiguracja.Metoda).Interfejs == InterfejsPrzewoznika.InPostShipX)
                    {
                        konto = _dostepneKontaInPostShipX.FirstOrDefault(k => new Guid(k.Id).ToString() == guidS);
                    }
                    else if (MetodyEksportu.Instance.GetMetoda(konfiguracja.Metoda).Interfejs == InterfejsPrzewoznika.InPostPaczkomaty)
                    {
                        konto = _dostepneKontaPaczkomaty.FirstOrDefault(k => new Guid(k.Id).ToString() == guidS);
                    }
                    else if (MetodyEksportu.Instance.GetMetoda(konfiguracja.Metoda).Interfejs == InterfejsPrzewoznika.Dhl)
                    {
                        konto = _dostepneKontaDhl24.FirstOrDefault(g => new Guid(g.Id).ToString() == guidS);
                    }
                    else if (MetodyEksportu.Instance.GetMetoda(konfiguracja.Metoda).Interfejs == InterfejsPrzewoznika.Dpd)
                    {
                        konto = _dostepneKontaDPD.FirstOrDefault(g => new Guid(g.Id).ToString() == guidS);
                    }
                    else if (MetodyEksportu.Instance.GetMetoda(konfiguracja.Metoda).Interfejs == InterfejsPrzewoznika.Geis)
                    {
                        konto = _dostepneKontaGeis.FirstOrDefault(g => new Guid(g.Id).ToString() == guidS);
                    }
                    else if (MetodyEksportu.Instance.GetMetoda(konfiguracja.Metoda).Interfejs == InterfejsPrzewoznika.Gls)
                    {
                        konto = _dostepneKontaGls.FirstOrDefault(g => new Guid(g.Id).ToString() == guidS);
                    }
                    else if (MetodyEksportu.Instance.GetMetoda(konfiguracja.Metoda).Interfejs == InterfejsPrzewoznika.GlsDe)
                    {
                        konto = _dostepneKontaGlsDe.FirstOrDefault(g => new Guid(g.Id).ToString() == guidS);
                    }
                    else if (MetodyEksportu.Instance.GetMetoda(konfiguracja.Metoda).Interfejs == InterfejsPrzewoznika.Ups)
                    {
                        konto = _dostepneKontaUps.FirstOrDefault(g => new Guid(g.Id).ToString() == guidS);
                    }
                    else
                    {
                        // Any interface not listed above, ElektronicznyNadawca included, is
                        // searched in the Poczta Polska accounts.
                        konto = _dostepneKontaPoczty.FirstOrDefault(k => new Guid(k.Id).ToString() == guidS);
                    }

                    // Dropped ids are not kept anywhere else, so a later save writes back only the
                    // accounts found here.
                    if (konto != null)
                    {
                        konta.Add(konto);
                    }
                }

                // The row pairs the method definition with its record and resolved accounts;
                // PrzedZapisem later reads Konfiguracja and Konta from it.
                var metodaKonf = new MetodaEksportuDoKonfiguracji(dm, konfiguracja, konta);
                DostepneMetody.Add(metodaKonf);
            }

            // Starts unfiltered, in the order of dostepneMetody.
            WyszukaneMetody = new ObservableCollection<MetodaEksportuDoKonfiguracji>(DostepneMetody);
        }

        public ObservableCollection<MetodaEksportuDoKonfiguracji> DostepneMetody
        {
            get
            {
                return _dostepneMetody;
            }

            set
            {
                // ObservableCollection does not override Equals, so this is a reference check:
                // assigning the same instance raises nothing.
                if (Equals(_dostepneMetody, value))
                {
                    return;
                }

                _dostepneMetody = value;

                // Command properties build a new RelayCommand on each read; raising their names
                // makes bound controls fetch fresh command instances.
                RaisePropertyChanged(nameof(WyszukajMetode));
                RaisePropertyChanged(nameof(WylaczWszystkie));
                RaisePropertyChanged(nameof(DostepneMetody));
            }
        }

        public ObservableCollection<MetodaEksportuDoKonfiguracji> WyszukaneMetody
        {
            get
            {
                return _wyszukaneMetody;
            }

            set
            {
                if (Equals(_wyszukaneMetody, value))
                {
                    return;
                }

                _wyszukaneMetody = value;

                RaisePropertyChanged(nameof(WyszukaneMetody));
            }
        }

        public string SzukanaMetoda
        {
            get
            {
                return _szukanaMetoda;
            }

            set
            {
                if (string.Equals(_szukanaMetoda, value, StringComparison.Ordinal))
                {
                    return;
                }

                _szukanaMetoda = value;

                // Lets bindings re-read the search command after each edit; the shown rows change
                // only when that command runs.
                RaisePropertyChanged(nameof(WyszukajMetode));
                RaisePropertyChanged(nameof(SzukanaMetoda));
            }
        }

        public MetodaEksportuDoKonfiguracji WybranaMetoda
        {
            get
            {
                return _wybranaMetoda;
            }

            set
            {
                if (Equals(_wybranaMetoda, value))
                {
                    return;
                }

                _wybranaMetoda = value;

                // Raising WybranoMetode only lets bindings fetch a new command; DostepneKonta
                // changes only when that command executes.
                RaisePropertyChanged(nameof(WybranoMetode));
                RaisePropertyChanged(nameof(WybranaMetoda));
            }
        }

        public ObservableCollection<IKontoDostepowe> DostepneKonta
        {
            get
            {
                return _dostepneKonta;
            }

            set
            {
                if (Equals(_dostepneKonta, value))
                {
                    return;
                }

                _dostepneKonta = value;

                RaisePropertyChanged(nameof(DostepneKonta));
            }
        }

        /// <summary>
        /// Always executable; the filter is applied only when this runs, not when SzukanaMetoda
        /// changes.
        /// </summary>
        public ICommand WyszukajMetode => new RelayCommand(() => WyszukajMetodeExecute(), () => true);

        public void WyszukajMetodeExecute()
        {
            if (!string.IsNullOrWhiteSpace(SzukanaMetoda))
            {
                // Case-insensitive substring match on the full name, sorted by name; for example
                // "dpd" keeps a method named "Kurier DPD", since both sides are upper-cased and
                // "DPD" is contained in "KURIER DPD".
                WyszukaneMetody = DostepneMetody.Where(x => x.Metoda.NazwaPelna.ToUpper().Contains(SzukanaMetoda.ToUpper())).OrderBy(x => x.Metoda.NazwaPelna).ToList().ToObservableCollection();
            }
            else
            {
                // Empty or whitespace-only text restores all rows in their original, unsorted
                // order.
                WyszukaneMetody = new ObservableCollection<MetodaEksportuDoKonfiguracji>(DostepneMetody);
            }
        }

        public ICommand WybranoMetode => new RelayCommand(() => WybranoMetodeExecute(), () => this.CanWybranoMetodeExecute());
        public bool CanWybranoMetodeExecute() { return true; }
        /// <summary>
        /// Needs WybranaMetoda to be non-null; maps the method's interface to the cached account
        /// list of its carrier.
        /// </summary>
        public void WybranoMetodeExecute()
        {
            if (WybranaMetoda.Metoda.Interfejs == InterfejsPrzewoznika.ElektronicznyNadawca)
            {
                // The ObservableCollection constructor copies the list, so adding or removing
                // entries in DostepneKonta leaves the cached list unchanged.
                DostepneKonta = new ObservableCollection<IKontoDostepowe>(_dostepneKontaPoczty);
            }
            else if (WybranaMetoda.Metoda.Interfejs == InterfejsPrzewoznika.Apaczka)
            {
                DostepneKonta = _dostepneKontaApaczka.ToObservableCollection();
            }
            else if (WybranaMetoda.Metoda.Interfejs == InterfejsPrzewoznika.InPostWebTrucker)
            {
                DostepneKonta = new ObservableCollection<IKontoDostepowe>(_dostepneKontaInPost);
            }
            else if (WybranaMetoda.Metoda.Interfejs == InterfejsPrzewoznika.InPostShipX)
            {
                DostepneKonta = new ObservableCollection<IKontoDostepowe>(_dostepneKontaInPostShipX);
            }
            else if (WybranaMetoda.Metoda.Interfejs == InterfejsPrzewoznika.InPostPaczkomaty)
            {
                DostepneKonta = new ObservableCollection<IKontoDostepowe>(_dostepneKontaPaczkomaty);
            }
            else if (WybranaMetoda.Metoda.Interfejs == InterfejsPrzewoznika.Dhl)
            {
                DostepneKonta = new ObservableCollection<IKontoDostepowe>(_dostepneKontaDhl24);
            }
            else if (WybranaMetoda.Metoda.Interfejs == InterfejsPrzewoznika.Dpd)
            {
                DostepneKonta = new ObservableCollection<IKontoDostepowe>(_dostepneKontaDPD);
            }
            else if (WybranaMetoda.Metoda.Interfejs == InterfejsPrzewoznika.Geis)
            {
                DostepneKonta = _dostepneKontaGeis.ToObservableCollection();
            }
            else if (WybranaMetoda.Metoda.Interfejs == InterfejsPrzewoznika.Gls)
            {
                DostepneKonta = _dostepneKontaGls.ToObservableCollection();
            }
            else if (WybranaMetoda.Metoda.Interfejs == InterfejsPrzewoznika.GlsDe)
            {
                DostepneKonta = _dostepneKontaGlsDe.ToObservableCollection();
            }
            else if (WybranaMetoda.Metoda.Interfejs == InterfejsPrzewoznika.Ups)
            {
                DostepneKonta = new ObservableCollection<IKontoDostepowe>(_dostepneKontaUps);
            }
            else
            {
                // Unlike the constructor, which falls back to Poczta Polska accounts for unlisted
                // interfaces, an unlisted interface here offers no accounts at all.
                DostepneKonta = new ObservableCollection<IKontoDostepowe>();
            }
        }

        public ICommand ZapiszKonfiguracje => new RelayCommand(() => ZapiszKonfiguracjeExecute(), () => this.CanZapiszKonfiguracjeExecute());
        public bool CanZapiszKonfiguracjeExecute() { return true; }
        public void ZapiszKonfiguracjeExecute()
        {
        }

        /// <summary>
        /// Opens the source's conditional account choice (condition groups mapped to accounts); the
        /// source saves it only when the window was saved.
        /// </summary>
        public ICommand WarunkowyWyborKonta => new RelayCommand(WarunkowyWyborKontaExecute, () => _warunkowyWyborKonta && _zrodloWarunkowWyboruKonta != null);
        public void WarunkowyWyborKontaExecute()
        {
            // The window gets a carrier account service over the same settings store, plus the
            // methods of this module's rows as the choices.
            var viewModel = new WarunkowyWyborKontaViewModel(_zrodloWarunkowWyboruKonta, _messageService, _windowService,
                new KontaPrzewoznikaService(_bazaUstawien, MetodyEksportu.Instance), DostepneMetody.Select(x => x.Metoda).ToList());
            _windowService.ShowWindow(viewModel, "Warunkowy wybór konta");
            if (viewModel.CzyZapisany)
            {
                _zrodloWarunkowWyboruKonta.Zapisz();
            }
        }

        public ICommand WylaczWszystkie => new RelayCommand(() => WylaczWszystkieExecute(), () => this.CanWylaczWszystkieExecute());
        public bool CanWylaczWszystkieExecute() { return true; }
        /// <summary>
        /// Turns off every row's record, including rows hidden by the current search; nothing
        /// reaches the configuration until PrzedZapisem runs.
        /// </summary>
        public void WylaczWszystkieExecute()
        {
            foreach (MetodaEksportuDoKonfiguracji mek in this.DostepneMetody)
            {
                mek.Konfiguracja.Wlaczona = false;
            }
        }

        /// <summary>
        /// Writes the account assignments back into every row's record and hands the full list to
        /// SetKonfiguracjeDlaModulu; it always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            var listaKonf = new List<RekordKonfiguracjiMetody>();
            foreach (MetodaEksportuDoKonfiguracji mek in this.DostepneMetody)
            {
                // Overwrites the stored ids with the raw Id strings of the row's current accounts,
                // not the Guid-normalized form used for matching; ids skipped in the constructor
                // are not carried over.
                mek.Konfiguracja.PrzypisaneKonta = mek.Konta.Select(k => k.Id).ToList();

                listaKonf.Add(mek.Konfiguracja);
            }
            // The list includes records created in the constructor for methods that had none, so
            // every row ends up with a stored record.
            _ustawienia.SetKonfiguracjeDlaModulu(listaKonf);
            return true;
        }

    }
}
