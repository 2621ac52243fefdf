/*
 * Manages Poczta Polska shipment sets (buffers) through an ElektronicznyNadawcaEksportService
 * built for the selected account, and also offers an IWD mode that works on shipments kept in
 * local history. Choosing an account, either in the constructor or through WybierzKonto, rebuilds
 * the service and tests the connection. On success it loads the account's cards and then runs
 * OdswiezDaneKarty, which fills the set list, the posting offices and the active-set summary.
 * Selecting a set loads its shipments and joins each one with its history record by GUID into
 * PrzesylkiZeZbioru, and most per-shipment commands act on that collection. Account settings live
 * in _set and are saved through Historia as a serialized string, while the work mode and the IWD
 * posting office are written back to Filtry.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;

using Microsoft.Win32;

using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.View.PRZEWOZNIK.COMON.VIEW;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEW;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using PocztaPrzesylki = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaType;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL
{
  public class ZbioryViewModel : PanelBaseViewModel
  {
    #region PROPERTIES

    /// <summary>
    /// Accounts of the current profile, read from Historia. UstawZbiorJakoAktywnyExecute changes
    /// and re-serializes this object, and OtworzUstawieniaENadawcyExecute reloads it after the
    /// settings dialog closes.
    /// </summary>
    private KontaPocztyPolskiej _set;

    /// <summary>
    /// Print settings from UstawieniaWydrukuPoczty.Odczytaj. They are passed into every service
    /// instance built here and read again after the print settings dialog.
    /// </summary>
    private UstawieniaWydrukuPoczty _setWydruki;

    private Historia _historia;

    /// <summary>
    /// Service bound to WybraneKonto and replaced whenever the account changes. Commands that call
    /// it need WybranoKonto or OtworzUstawieniaENadawcyExecute to have run first.
    /// </summary>
    private ElektronicznyNadawcaEksportService _usluga;

    private BackgroundWorker _workerSprawdzenieKontaPrzyUruchomieniu;

    private IWindowService _windowService;
    private IMessageBoxService _messageService;
    private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
    private IZapisywanieDanychListu _zapisywarka;
    private IPowiadomieniaService _powiadomienia;

    /// <summary>
    /// Shared filter object holding the persisted IWD mode flag and IWD posting office id; both are
    /// read at start-up and written back by commands.
    /// </summary>
    public FiltryAplikacji Filtry { get; set; }

    public KontoPocztyPolskiej WybraneKonto { get; set; }

    /// <summary>
    /// Copied from the service only after a successful connection test.
    /// </summary>
    public bool CzySrodowiskoTestowePoczty { get; private set; }

    public ObservableCollection<BuforType> Zbiory { get; set; }

    public BuforType WybranyZbior { get; set; }

    /// <summary>
    /// All posting offices of the account, loaded from the web service or, for accounts with a
    /// static list, from a file; the IWD office is restored from this list by Id.
    /// </summary>
    public ObservableCollection<UrzadNadaniaZAdresem> UrzedyNadania { get; set; }

    /// <summary>
    /// Matched case-insensitively against each office description by FiltrujUrzedyNadaniaExecute.
    /// </summary>
    public string FiltrUrzeduNadaniaIwd { get; set; }

    /// <summary>
    /// Either a new filtered subset or, when the filter is blank, the same instance as
    /// UrzedyNadania.
    /// </summary>
    public ObservableCollection<UrzadNadaniaZAdresem> UrzedyNadaniaPrzefiltrowane { get; set; }

    public UrzadNadaniaZAdresem WybranyUrzadNadania { get; set; }

    /// <summary>
    /// Rows of the selected set; each row pairs the web-service shipment with its matching history
    /// record, or null when none exists, and carries a number starting at 1.
    /// </summary>
    public ObservableCollection<PrzesylkaZeZbioru> PrzesylkiZeZbioru { get; set; }

    public PrzesylkaZeZbioru WybranaPrzesylkaZeZbioru { get; set; }

    /// <summary>
    /// Text such as "(12) opis, data nadania: ..." built by OdswiezAktuwnyZbior, or "Brak" when the
    /// account has no active set.
    /// </summary>
    public string DaneAktywnegoZbioru { get; set; }

    public ObservableCollection<KartaType> KartyDlaKonta { get; set; }

    public KartaType WybranaKartaDlaKonta { get; set; }

    /// <summary>
    /// Start of the range passed to GetListaZbiorow, which always ends today; the default is three
    /// days before today.
    /// </summary>
    public DateTime DataOdWyszukiwaniaPrzekazanychZbiorow { get; set; }

    public ObservableCollection<EnvelopeInfoType> DostepnePrzekazaneZbiory { get; set; }

    public EnvelopeInfoType WybranyPrzekazanyZbior { get; set; }

    /// <summary>
    /// Switches between set mode and IWD mode; CzyTrybZbiorow is its negation for bindings, and
    /// ZmienionoTrybPracyExecute copies the value into Filtry.
    /// </summary>
    public bool CzyTrybIwd { get; set; }

    public bool CzyTrybZbiorow => !CzyTrybIwd;

    /// <summary>
    /// IWD shipments read from history; rows with Zaznaczony set are the input for
    /// PrzeslijZbiorIwdExecute and ZapiszZbiorJakoXmlExecute.
    /// </summary>
    public ObservableCollection<RekordListuPoczty> WyswietloneRekordyIwd { get; set; }

    public RekordListuPoczty WybranyRekordIwd { get; set; }

    /// <summary>
    /// Name and sending date embedded in the IWD set string and used in the status text stored
    /// after a successful transfer.
    /// </summary>
    public string NazwaZbioruIwd { get; set; }

    public DateTime DataNadaniaZbioruIwd { get; set; }

    public UrzadNadaniaZAdresem WybranyUrzadNadaniaIwd { get; set; }

    /// <summary>
    /// Passed to the history query so that shipments not yet closed are included.
    /// </summary>
    public bool PokazujNieZamknieteIwd { get; set; }

    /// <summary>
    /// Lower date bound for the IWD query, applied only while CzyDataOdIwd is true; otherwise
    /// DateTime.MinValue is sent, which removes the bound.
    /// </summary>
    public DateTime DataOdIwd { get; set; }

    public bool CzyDataOdIwd { get; set; }
    #endregion

    /// <summary>
    /// Only creates empty collections. No service, account or settings exist afterwards, so
    /// commands that touch _usluga or WybraneKonto cannot work on an instance built this way.
    /// </summary>
    public ZbioryViewModel()
    {
      this.Inicjalizacja();
    }

    /// <summary>
    /// Call order matters. Inicjalizacja replaces Filtry with a new object, so the injected filtry
    /// must be assigned after it. Settings, print settings and the save helper must all exist
    /// before WybranoKonto builds the service.
    /// </summary>
    public ZbioryViewModel(
      Historia historia,
      FiltryAplikacji filtry,
      IWindowService windowService,
      IMessageBoxService messageService,
      IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
      IPowiadomieniaService powiadomienia)
    {
      this.Inicjalizacja();
      this._windowService = windowService;
      this._messageService = messageService;
      this.Filtry = filtry;
      this._historia = historia;
      // Accounts are read before GetDomyslne below picks the default one from them.
      this._set = this._historia.PobierzUstawienieAktualnegoProfilu<KontaPocztyPolskiej>(RodzajUstawienia.PocztaPolskaKonta);
      this._setWydruki = UstawieniaWydrukuPoczty.Odczytaj();
      this._wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
      this._powiadomienia = powiadomienia;
      this._zapisywarka = ZapisywanieDanychListuFactory.GetDlaPP(this._historia, this._historia);
      // When no default account exists, WybranoKonto is skipped and _usluga stays null until the
      // user picks an account.
      this.WybraneKonto = this._set.GetDomyslne();
      this.CzyTrybIwd = this.Filtry.PocztaCzyTrybIwdWlaczony;
      if (this.WybraneKonto != null)
      {
        // A failed connection test throws an authorization exception from WybranoKonto. Catching
        // it here shows the error and still lets the panel open with empty lists.
        try
        {
          this.WybranoKonto();
        }
        catch (Exception ex)
        {
          WyswietlenieBleduService.Wyswietl(ex);
        }
      }
      // The mode is read again from Filtry after the account load, which itself writes CzyTrybIwd
      // into Filtry through ZmienionoTrybPracyExecute.
      this.CzyTrybIwd = this.Filtry.PocztaCzyTrybIwdWlaczony;
      this.CzyDataOdIwd = true;
      this.DataOdIwd = DateTime.Now;
      this.PokazujNieZamknieteIwd = true;
      // The default IWD set name is today's short date string followed by a backslash and the
      // digit 1.
      this.NazwaZbioruIwd = DateTime.Now.ToShortDateString() + "\\1";
      this.DataNadaniaZbioruIwd = DateTime.Now;
    }

    /// <summary>
    /// Gives every bound collection a non-null empty value before any data arrives. It also
    /// replaces Filtry, so callers must assign their own filters afterwards. The default date range
    /// for handed-over sets starts three days back.
    /// </summary>
    private void Inicjalizacja()
    {
      this.Filtry = new FiltryAplikacji();
      this.KartyDlaKonta = new ObservableCollection<KartaType>();
      this.Zbiory = new ObservableCollection<BuforType>();
      this.UrzedyNadania = new ObservableCollection<UrzadNadaniaZAdresem>();
      this.UrzedyNadaniaPrzefiltrowane = new ObservableCollection<UrzadNadaniaZAdresem>();
      this.PrzesylkiZeZbioru = new ObservableCollection<PrzesylkaZeZbioru>();
      this.WyswietloneRekordyIwd = new GalleryCollection<RekordListuPoczty>();
      this.DostepnePrzekazaneZbiory = new ObservableCollection<EnvelopeInfoType>();
      this.DataOdWyszukiwaniaPrzekazanychZbiorow = DateTime.Today.AddDays(-3.0);
    }

    public ICommand WybierzKonto => new RelayCommand(() => this.WybierzKontoExecute(), () => this.CanWybierzKontoExecute());

    public bool CanWybierzKontoExecute() => true;

    /// <summary>
    /// Offers every account as IKontoDostepowe in a modal dialog. When the dialog is closed without
    /// a choice, the current account and service stay as they are. The choice is matched back by Id
    /// to the KontoPocztyPolskiej instance held in _set, so later changes to the active set apply
    /// to the object that gets serialized.
    /// </summary>
    public void WybierzKontoExecute()
    {
      WybierzKontoViewModel vm = new WybierzKontoViewModel(this._set.Konta.Select<KontoPocztyPolskiej, IKontoDostepowe>(k => (IKontoDostepowe) k).ToList<IKontoDostepowe>(), "Wybór konto do obsługi zbiorów");
      new WybierzKontoView(vm).ShowDialog();
      if (vm.WybraneKonto == null)
        return;
      this.WybraneKonto = this._set.Konta.Where<KontoPocztyPolskiej>(k => k.Id == vm.WybraneKonto.Id).FirstOrDefault<KontoPocztyPolskiej>();
      this.WybranoKonto();
    }

    /// <summary>
    /// Builds a new service for the account before anything else, so a service for an earlier
    /// account is never reused. Connection, card and list loading run only for accounts with basic
    /// connection data. Accounts without that data get a warning box and keep their previous lists.
    /// Both paths end by pushing the mode flag into Filtry.
    /// </summary>
    private void WybranoKonto()
    {
      this._usluga = new ElektronicznyNadawcaEksportService(this.WybraneKonto, this._setWydruki, this._windowService, this._messageService, this._wyszukiwarkaKontrahentow, this._historia, this._zapisywarka);
      if (this.WybraneKonto?.CzySaPodstawoweDane ?? false)
      {
        // Any non-empty result from Test counts as failure and raises the authorization exception
        // naming the account, so no cards or lists load.
        if (this._usluga.Test() == "")
        {
          this.CzySrodowiskoTestowePoczty = this._usluga.CzySrodowiskoTestowe;
          List<KartaType> karties = this._usluga.GetKarty();
          this.KartyDlaKonta = new ObservableCollection<KartaType>((IEnumerable<KartaType>) karties);
          // Preselects the first card flagged aktywna, or null when the account has none.
          this.WybranaKartaDlaKonta = this.KartyDlaKonta.Where<KartaType>(k => k.aktywna).FirstOrDefault<KartaType>();
          this.OdswiezDaneKarty();
        }
        else
          throw KomunikatZOpisemExceptionFactory.PocztaBladAutoryzacji(this.WybraneKonto?.Nazwa ?? string.Empty);
      }
      else
        DXMessageBox.Show("Brak podstawowych ustawień połączenia z Elektronicznym Nadawcą." + Environment.NewLine + "Sprawdź konfigurację i uruchom ProstąPaczkę ponownie.", "Pobieranie urzędów", MessageBoxButton.OK, MessageBoxImage.Exclamation);
      if (!this.CanZmienionoTrybPracyExecute())
        return;
      this.ZmienionoTrybPracyExecute();
    }

    /// <summary>
    /// Refreshes the card-dependent data in a fixed order: sets, then posting offices, then the
    /// active-set summary, then the remembered IWD office. The office lookup must come after the
    /// offices load because it searches UrzedyNadania. An id of 0 or less in Filtry means no office
    /// was remembered, and an id missing from the fresh list yields null.
    /// </summary>
    private void OdswiezDaneKarty()
    {
      if (this.CanOdswierzListeZbiorowExecute())
        this.OdswierzListeZbiorowExecute();
      // Non-static accounts load offices from the web service only when login and password are
      // filled; if not, the previous list is kept. Static accounts read the office list from a
      // file.
      if (!this.WybraneKonto.CzyStatycznaListaPlacowek && this.CanPobierzUrzedyNadaniaExecute())
        this.PobierzUrzedyNadaniaExecute();
      else if (this.WybraneKonto.CzyStatycznaListaPlacowek)
        this.PobierzUrzedyNadaniaZPliku();
      this.OdswiezAktuwnyZbior();
      if (this.Filtry.PocztaIwdUrzadNadania <= 0)
        return;
      this.WybranyUrzadNadaniaIwd = this.UrzedyNadania.FirstOrDefault<UrzadNadaniaZAdresem>(u => u.Id == this.Filtry.PocztaIwdUrzadNadania);
    }

    private void WorkerSprawdzenieKontaPrzyUruchomieniuOnDoWork(
      object sender,
      DoWorkEventArgs doWorkEventArgs)
    {
      this.WybranoKonto();
    }

    public ICommand WybranoKarte => new RelayCommand(() => this.WybranoKarteExecute(), () => this.CanWybranoKarteExecute());

    public bool CanWybranoKarteExecute() => this.WybranaKartaDlaKonta != null;

    /// <summary>
    /// Tells the service which card is active and then reruns OdswiezDaneKarty, so sets, offices
    /// and the summary are fetched again after the switch.
    /// </summary>
    public void WybranoKarteExecute()
    {
      this._usluga.SetAktywnaKarte(this.WybranaKartaDlaKonta.idKarta);
      this.OdswiezDaneKarty();
    }

    public ICommand UstawKarteJakoAktywna => new RelayCommand(() => this.UstawKarteJakoAktywnaExecute(), () => this.CanUstawKarteJakoAktywnaExecute());

    public bool CanUstawKarteJakoAktywnaExecute() => this.WybranaKartaDlaKonta != null;

    public void UstawKarteJakoAktywnaExecute()
    {
    }

    public ICommand OdswierzListeZbiorow => new RelayCommand(() => this.OdswierzListeZbiorowExecute(), () => this.CanOdswierzListeZbiorowExecute());

    public bool CanOdswierzListeZbiorowExecute() => true;

    /// <summary>
    /// A null result from the service gives an empty GalleryCollection instead of null. The
    /// shipment rows are cleared at the same time, so rows from a set that is no longer listed do
    /// not remain.
    /// </summary>
    public void OdswierzListeZbiorowExecute()
    {
      List<BuforType> buforTypeList = this._usluga.PobierzZbioryWbuforze();
      this.Zbiory = buforTypeList != null ? new ObservableCollection<BuforType>((IEnumerable<BuforType>) buforTypeList) : new GalleryCollection<BuforType>();
      this.PrzesylkiZeZbioru = new ObservableCollection<PrzesylkaZeZbioru>();
    }

    public ICommand PobierzUrzedyNadania => new RelayCommand(() => this.PobierzUrzedyNadaniaExecute(), () => this.CanPobierzUrzedyNadaniaExecute());

    /// <summary>
    /// Reads WybraneKonto directly, so it expects an account to be selected. Static-list accounts
    /// are excluded because their offices come from PobierzUrzedyNadaniaZPliku.
    /// </summary>
    public bool CanPobierzUrzedyNadaniaExecute()
    {
      return !string.IsNullOrWhiteSpace(this.WybraneKonto.Login) && !string.IsNullOrWhiteSpace(this.WybraneKonto.Haslo) && !this.WybraneKonto.CzyStatycznaListaPlacowek;
    }

    /// <summary>
    /// Replaces UrzedyNadania with a new list. Each office from the service is wrapped, and the
    /// first pickup point that Historia finds for the office's urzadNadania value is attached to
    /// it. When no pickup point is found, PlacowkaOdbioru stays null.
    /// </summary>
    public void PobierzUrzedyNadaniaExecute()
    {
      List<UrzadNadaniaFullType> urzadNadaniaFullTypeList = this._usluga.GetUrzedyNadania();
      this.UrzedyNadania = new ObservableCollection<UrzadNadaniaZAdresem>();
      foreach (UrzadNadaniaFullType urzadNadaniaFullType in urzadNadaniaFullTypeList)
      {
        UrzadNadaniaZAdresem urzadNadaniaZadresem = new UrzadNadaniaZAdresem(urzadNadaniaFullType);
        urzadNadaniaZadresem.PlacowkaOdbioru = this._historia.WyszukajPlacowkePoczty(urzadNadaniaFullType.urzadNadania).FirstOrDefault<PlacowkaOdbioruPrzesylkiPoczty>();
        this.UrzedyNadania.Add(urzadNadaniaZadresem);
      }
    }

    public void PobierzUrzedyNadaniaZPliku()
    {
      // Builds the office list from the file read by PlacowkaPocztyType.Odczytaj without attaching
      // any pickup points, then refreshes the filtered list. CanFiltrujUrzedyNadaniaExecute always
      // returns true.
      this.UrzedyNadania = new ObservableCollection<UrzadNadaniaZAdresem>(((IEnumerable<UrzadNadaniaFullType>) PlacowkaPocztyType.Odczytaj()).Select<UrzadNadaniaFullType, UrzadNadaniaZAdresem>(u => new UrzadNadaniaZAdresem(u)).ToList<UrzadNadaniaZAdresem>());
      if (!this.CanFiltrujUrzedyNadaniaExecute())
        return;
      this.FiltrujUrzedyNadaniaExecute();
    }

    public ICommand WybranoZbior => new RelayCommand(() => this.WybranoZbiorExecute(), () => this.CanWybranoZbiorExecute());

    public bool CanWybranoZbiorExecute() => this.WybranyZbior != null;

    /// <summary>
    /// Selecting a set simply reloads its shipments.
    /// </summary>
    public void WybranoZbiorExecute() => this.PobierzPrzesylkiExecute();

    public ICommand OtworzUstawieniaENadawcy => new RelayCommand(() => this.OtworzUstawieniaENadawcyExecute(), () => this.CanOtworzUstawieniaENadawcyExecute());

    public bool CanOtworzUstawieniaENadawcyExecute() => true;

    /// <summary>
    /// The permission check runs before the settings dialog opens. Afterwards the accounts are
    /// reread: one account is taken as is, and with several the current account is kept by Id, or
    /// the CzyDomyslne one is used when none was selected. With no accounts the selection becomes
    /// null. The service is rebuilt without a connection test or list reload, so cards, sets and
    /// offices stay as they were until an account is chosen again.
    /// </summary>
    public void OtworzUstawieniaENadawcyExecute()
    {
      KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PocztaUstawieniaKonta);

      new POCZTAPOLSKA.VIEW.UstawieniaPocztyPolskiej(this._historia).ShowDialog();
      this._set = this._historia.PobierzUstawienieAktualnegoProfilu<KontaPocztyPolskiej>(RodzajUstawienia.PocztaPolskaKonta);
      if (this._set != null && this._set.Konta != null && this._set.Konta.Any<KontoPocztyPolskiej>())
      {
        if (this._set.Konta.Count == 1)
          this.WybraneKonto = this._set.Konta.FirstOrDefault<KontoPocztyPolskiej>();
        else if (this._set.Konta.Count > 1)
          this.WybraneKonto = this.WybraneKonto != null ? this._set.Konta.FirstOrDefault<KontoPocztyPolskiej>(x => x.Id == this.WybraneKonto.Id) : this._set.Konta.FirstOrDefault<KontoPocztyPolskiej>(x => x.CzyDomyslne);
      }
      else
        this.WybraneKonto = null;
      this._usluga = new ElektronicznyNadawcaEksportService(this.WybraneKonto, this._setWydruki, this._windowService, this._messageService, this._wyszukiwarkaKontrahentow, this._historia, this._zapisywarka);
    }

    public ICommand OtworzUstawieniaWdyrukowPoczty => new RelayCommand(() => this.OtworzUstawieniaWdyrukowPocztyExecute(), () => true);

    /// <summary>
    /// After the dialog, the print settings are read again and pushed into the existing service
    /// instance rather than a new one, so _usluga must already be set.
    /// </summary>
    public void OtworzUstawieniaWdyrukowPocztyExecute()
    {
      KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PocztaUstawieniaWydruku);

      new UstawieniaWydrudkuPocztyView().ShowDialog();
      this._setWydruki = UstawieniaWydrukuPoczty.Odczytaj();
      this._usluga.AktualizujUstawieniaWydruku(this._setWydruki);
    }

    public ICommand PobierzPrzesylki => new RelayCommand(() => this.PobierzPrzesylkiExecute(), () => this.CanPobierzPrzesylkiExecute());

    public bool CanPobierzPrzesylkiExecute() => this.WybranyZbior != null;

    /// <summary>
    /// Fetches the shipments of WybranyZbior, collects their GUIDs and loads the matching history
    /// records in a single call. Each shipment is then joined with its record by NumerGuid. For
    /// example, with three shipments and history records for only two of them, the rows get LP 1, 2
    /// and 3, and the third row has ZHistorii null. Such rows can still get a label by GUID but
    /// cannot use the commands that require a history record.
    /// </summary>
    public void PobierzPrzesylkiExecute()
    {
      List<PocztaPrzesylki> pocztaPrzesylkiList = this._usluga.PobierzListyZBufora(this.WybranyZbior.idBufor);
      List<string> guidy = pocztaPrzesylkiList.Select<PocztaPrzesylki, string>(g => g.guid).ToList<string>();
      List<RekordListuPoczty> rekordyHistorii = this._historia.GetPrzesylkiPoczty(guidy);
      this.PrzesylkiZeZbioru = new ObservableCollection<PrzesylkaZeZbioru>();
      for (int index = 0; index < pocztaPrzesylkiList.Count; ++index)
      {
        PocztaPrzesylki przesylka = pocztaPrzesylkiList[index];
        RekordListuPoczty rekordListuPoczty = rekordyHistorii.Where<RekordListuPoczty>(list => list.NumerGuid == przesylka.guid).FirstOrDefault<RekordListuPoczty>();
        PrzesylkaZeZbioru przesylkaZeZbioru = new PrzesylkaZeZbioru();
        przesylkaZeZbioru.ZeZbioru = przesylka;
        przesylkaZeZbioru.ZHistorii = rekordListuPoczty;
        przesylkaZeZbioru.LP = index + 1;
        this.PrzesylkiZeZbioru.Add(przesylkaZeZbioru);
      }
    }

    public ICommand UstawZbiorJakoAktywny => new RelayCommand(() => this.UstawZbiorJakoAktywnyExecute(), () => this.CanUstawZbiorJakoAktywnyExecute());

    public bool CanUstawZbiorJakoAktywnyExecute() => this.WybranyZbior != null;

    /// <summary>
    /// Sets the active set both on WybraneKonto and on the account with the same Id in _set, then
    /// serializes the whole _set and stores it in the profile through Historia. If _set has no
    /// account with that Id, FirstOrDefault returns null and the assignment throws.
    /// </summary>
    public void UstawZbiorJakoAktywnyExecute()
    {
      this.WybraneKonto.AktywnyZbior = this.WybranyZbior;
      this._set.Konta.Where<KontoPocztyPolskiej>(x => x.Id == this.WybraneKonto.Id).FirstOrDefault<KontoPocztyPolskiej>().AktywnyZbior = this.WybranyZbior;
      this._historia.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.PocztaPolskaKonta, Serializacja.SerializeObjectToString<KontaPocztyPolskiej>(this._set));
      this.OdswiezAktuwnyZbior();
    }

    /// <summary>
    /// Expects WybraneKonto to be non-null. For example, a set with idBufor 12 and opis "A" gives
    /// "(12) A, data nadania: " followed by the short sending date.
    /// </summary>
    private void OdswiezAktuwnyZbior()
    {
      if (this.WybraneKonto.AktywnyZbior != null)
        this.DaneAktywnegoZbioru = string.Format("({0}) {1}, data nadania: {2}", this.WybraneKonto.AktywnyZbior.idBufor, this.WybraneKonto.AktywnyZbior.opis, this.WybraneKonto.AktywnyZbior.dataNadania.ToShortDateString());
      else
        this.DaneAktywnegoZbioru = "Brak";
    }

    public ICommand WyczyscWykorzystywanieBufora => new RelayCommand(() => this.WyczyscWykorzystywanieBuforaExecute(), () => this.CanWyczyscWykorzystywanieBuforaExecute());

    public bool CanWyczyscWykorzystywanieBuforaExecute() => this.WybraneKonto != null && this.WybraneKonto.AktywnyZbior != null;

    /// <summary>
    /// Unlike UstawZbiorJakoAktywnyExecute, this reads a fresh copy of the accounts from Historia
    /// instead of using _set. It clears the active set on the matching entry of that copy and saves
    /// the copy.
    /// </summary>
    public void WyczyscWykorzystywanieBuforaExecute()
    {
      this.WybraneKonto.AktywnyZbior = null;
      KontaPocztyPolskiej pocztyPolskiej = this._historia.PobierzUstawienieAktualnegoProfilu<KontaPocztyPolskiej>(RodzajUstawienia.PocztaPolskaKonta);
      pocztyPolskiej.Konta.Where<KontoPocztyPolskiej>(x => x.Id == this.WybraneKonto.Id).FirstOrDefault<KontoPocztyPolskiej>().AktywnyZbior = null;
      this._historia.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.PocztaPolskaKonta, Serializacja.SerializeObjectToString<KontaPocztyPolskiej>(pocztyPolskiej));
      this.OdswiezAktuwnyZbior();
    }

    public ICommand AktualizujDaneZbioru => new RelayCommand(() => this.AktualizujDaneZbioruExecute(), () => this.CanAktualizujDaneZbioruExecute());

    public bool CanAktualizujDaneZbioruExecute() => this.WybranyZbior != null;

    /// <summary>
    /// In set mode a posting office with a non-zero Id is required, and a missing one raises an
    /// exception with hints. In IWD mode the check is skipped, and if no office is chosen the set
    /// keeps its current urzadNadania. The list refreshes only when the service reports success.
    /// </summary>
    public void AktualizujDaneZbioruExecute()
    {
      if (!this.CzyTrybIwd && (this.WybranyUrzadNadania == null || this.WybranyUrzadNadania.Id == 0))
        throw new KomunikatZOpisemException("Brak wybranego urzędu nadnaia przesyłki", new List<string>()
        {
                    "1. Wybierz urząd nadania z listy rozwijanej.",
                    "2. Jeżeli na liście nie ma urzędów nadania to przeładuj konto (przełącz) aby ponownie pobrały się urzędy z konta EN."
        });
      this.WybranyZbior.urzadNadania = this.WybranyUrzadNadania?.Id ?? this.WybranyZbior.urzadNadania;
      if (!this._usluga.AktualizujDaneBuforu(this.WybranyZbior))
        return;
      this.OdswierzListeZbiorowExecute();
    }

    public ICommand DodajNowyZbior => new RelayCommand(() => this.DodajNowyZbiorExecute(), () => this.CanDodajNowyZbiorExecute());

    public bool CanDodajNowyZbiorExecute() => true;

    public void DodajNowyZbiorExecute()
    {
      // The proposed name is today's date as yyyy-MM-dd, then "/PP2/", then the current number of
      // sets, for example "…/PP2/4" when four sets are listed. The dialog starts with the first
      // office selected.
      DaneBuforaViewModel viewModel = new DaneBuforaViewModel(string.Format("{0:yyyy-MM-dd}/PP2/{1}", DateTime.Today, (this.Zbiory?.Count ?? 1)), DateTime.Today, this.UrzedyNadania, this.UrzedyNadania.FirstOrDefault<UrzadNadaniaZAdresem>(), string.Empty);
      new DaneBuforaView(viewModel).ShowDialog();
      // Nothing is sent to the service unless the dialog reports that the data was saved.
      if (!viewModel.CzyZapisany)
        return;
      this._usluga.DodajZbiorDoBufora(viewModel.WybranyUrzadNadania.Id, viewModel.PlanowanaDataNadania, viewModel.NazwaZbioru);
      if (!this.CanOdswierzListeZbiorowExecute())
        return;
      this.OdswierzListeZbiorowExecute();
    }

    public ICommand UsunPrzesylkeZeZbioru => new RelayCommand(() => this.UsunPrzesylkeZeZbioruExecute(), () => this.CanUsunPrzesylkeZeZbioruExecute());

    public bool CanUsunPrzesylkeZeZbioruExecute() => this.WybranaPrzesylkaZeZbioru != null;

    /// <summary>
    /// After the permission check the shipment is removed on the server. Only when that succeeds is
    /// the user asked whether to delete the matching history record, and only if one exists. The
    /// shipment list is then reloaded whatever the user answered.
    /// </summary>
    public void UsunPrzesylkeZeZbioruExecute()
    {
      KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PocztaUsuwanieListu);

      if (!this._usluga.UsunPozycjeZBufora(this.WybranaPrzesylkaZeZbioru.ZeZbioru.guid, this.WybranyZbior.idBufor))
        return;
      if (this.WybranaPrzesylkaZeZbioru.ZHistorii != null && MessageBoxResult.Yes == DXMessageBox.Show("Czy usunąć list " + this.WybranaPrzesylkaZeZbioru.ZHistorii.NumerListu + " z historii ProstejPaczki?", "Usuwanie listu", MessageBoxButton.YesNo, MessageBoxImage.Question))
        this._historia.UsunList(this.WybranaPrzesylkaZeZbioru.ZHistorii.ID, AdminPrefs.Instance.GetIdZalogowanego());
      this.PobierzPrzesylkiExecute();
    }

    public ICommand DrkujListPrzewozowy => new RelayCommand(() => this.DrkujListPrzewozowyExecute(), () => this.CanDrkujListPrzewozowyExecute());

    /// <summary>
    /// The waybill is printed from the history record, so rows without one are disabled.
    /// </summary>
    public bool CanDrkujListPrzewozowyExecute() => this.WybranaPrzesylkaZeZbioru != null && this.WybranaPrzesylkaZeZbioru.ZHistorii != null;

    public void DrkujListPrzewozowyExecute() => this._usluga.DrukujListZBufora(this.WybranaPrzesylkaZeZbioru.ZHistorii, this.WybranyZbior.idBufor);

    public ICommand DrukujBlankietPobrania => new RelayCommand(() => this.DrukujBlankietPobraniaExecute(), () => this.CanDrukujBlankietPobraniaExecute());

    /// <summary>
    /// The cash-on-delivery slip is also enabled only when the history record has a non-zero
    /// KwotaPobrania.
    /// </summary>
    public bool CanDrukujBlankietPobraniaExecute() => this.WybranaPrzesylkaZeZbioru != null && this.WybranaPrzesylkaZeZbioru.ZHistorii != null && this.WybranaPrzesylkaZeZbioru.ZHistorii.KwotaPobrania != 0;

    public void DrukujBlankietPobraniaExecute() => this._usluga.DrukujBlankietPobraniaZBufora(this.WybranaPrzesylkaZeZbioru.ZHistorii, this.WybranyZbior.idBufor);

    public ICommand PobierzIOtworzEtykiete => new RelayCommand(() => this.PobierzIOtworzEtykieteExecute(), () => this.CanPobierzIOtworzEtykieteExecute());

    public bool CanPobierzIOtworzEtykieteExecute() => this.WybranaPrzesylkaZeZbioru != null;

    /// <summary>
    /// The label is fetched by the shipment GUID and set id, so no history record is needed.
    /// </summary>
    public void PobierzIOtworzEtykieteExecute() => this._usluga.PobierzIOtworzEtykiete(this.WybranaPrzesylkaZeZbioru.ZeZbioru.guid, this.WybranyZbior.idBufor);

    public ICommand ZamknijZbior => new RelayCommand(() => this.ZamknijZbiorExecute(), () => this.CanZamknijZbiorExecute());

    /// <summary>
    /// Closing needs a selected set with at least one loaded shipment row.
    /// </summary>
    public bool CanZamknijZbiorExecute() => this.WybranyZbior != null && this.PrzesylkiZeZbioru.Any<PrzesylkaZeZbioru>();

    /// <summary>
    /// The permission is checked first, and both a set and WybranyUrzadNadania are required. The
    /// service returns the id of the closed set; a value of 0 or less stops everything else.
    /// Otherwise, for example with id 345 and opis "Ranny", each row with a history ID above zero
    /// gets status PP_PMA, the current time and the text "(345) Ranny". The same IDs go to the
    /// notification service for manifest preparation, and printing follows the print settings.
    /// Finally the active set is cleared and the list refreshed.
    /// </summary>
    public void ZamknijZbiorExecute()
    {
      KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PocztaZamykanieZbioru);
      if (this.WybranyZbior == null)
        throw new KomunikatException("Brak wybranego zbioru do zamknięcia");
      if (this.WybranyUrzadNadania == null)
        throw new KomunikatException("Brak wybranego urzędu nadania");
      int idZbioru = this._usluga.ZamknijZbior(this.WybranyUrzadNadania.Id, this.WybranyZbior.idBufor);
      if (idZbioru <= 0)
        return;

      foreach (PrzesylkaZeZbioru przesylkaZeZbioru in this.PrzesylkiZeZbioru)
      {
        if (przesylkaZeZbioru.ZHistorii != null && przesylkaZeZbioru.ZHistorii.ID > 0L)
          this._historia.SetStatusZamkniecia(przesylkaZeZbioru.ZHistorii.ID, StatusAplikacji.PP_PMA.ToString(), DateTime.Now, string.Format("({0}) {1}", idZbioru, this.WybranyZbior.opis));
      }
      // Uses the same filter as the status loop above, so only rows with a stored history record
      // are sent for manifest preparation.
      List<int> list = this.PrzesylkiZeZbioru.Where<PrzesylkaZeZbioru>(x => x.ZHistorii != null && x.ZHistorii.ID > 0L).Select<PrzesylkaZeZbioru, int>(x => x.ZHistorii.ID).ToList<int>();

      this._powiadomienia.DodajNowePrzygotowanieManifestu(list, AdminPrefs.Instance.GetIdZalogowanego());

      if (this._setWydruki.DrukujKsiazkeAdresowa)
      {
        this._usluga.DrukujZbior(idZbioru);
      }
      if (this._setWydruki.DrukujPoczteFirmowa)
        this._usluga.DrukujPocztaFirmowa(idZbioru);
      this.WybraneKonto.AktywnyZbior = null;
      this.OdswiezAktuwnyZbior();
      if (!this.CanOdswierzListeZbiorowExecute())
        return;
      this.OdswierzListeZbiorowExecute();
    }

    public ICommand UsunZbior => new RelayCommand(() => this.UsunZbiorExecute(), () => this.CanUsunZbiorExecute());

    public bool CanUsunZbiorExecute() => this.WybranyZbior != null;

    /// <summary>
    /// The confirmation shows the number of currently loaded rows. Only when the service confirms
    /// the deletion are the history records with an ID above zero deleted as well. Once the user
    /// confirms, the set list is refreshed whether or not the deletion succeeded.
    /// </summary>
    public void UsunZbiorExecute()
    {
      KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PocztaUsuwanieZbioru);
      if (MessageBoxResult.Yes != DXMessageBox.Show(string.Format("Czy na pewno chcesz usunąć zbiór {0} ze wszystkimi przesyłkami: {1}", this.WybranyZbior.opis, this.PrzesylkiZeZbioru.Count), "Usuwanie zbioru", MessageBoxButton.YesNo, MessageBoxImage.Question))
        return;
      if (this._usluga.UsunZbior(this.WybranyZbior.idBufor))
      {
        foreach (PrzesylkaZeZbioru przesylkaZeZbioru in this.PrzesylkiZeZbioru)
        {
          if (przesylkaZeZbioru.ZHistorii != null && przesylkaZeZbioru.ZHistorii.ID > 0L)
            this._historia.UsunList(przesylkaZeZbioru.ZHistorii.ID, AdminPrefs.Instance.GetIdZalogowanego());
        }
      }
      if (!this.CanOdswierzListeZbiorowExecute())
        return;
      this.OdswierzListeZbiorowExecute();
    }

    public ICommand WydrukujEtykietyZBufora => new RelayCommand(() => this.WydrukujEtykietyZBuforaExecute(), () => this.CanWydrukujEtykietyZBuforaExecute());

    public bool CanWydrukujEtykietyZBuforaExecute() => this.WybranyZbior != null;

    /// <summary>
    /// Only rows marked Zaznaczony are printed, passed as their history records together with the
    /// set id. With none marked, a warning box is shown instead.
    /// </summary>
    public void WydrukujEtykietyZBuforaExecute()
    {
      List<PrzesylkaZeZbioru> list = this.PrzesylkiZeZbioru.Where<PrzesylkaZeZbioru>(x => x.Zaznaczony).ToList<PrzesylkaZeZbioru>();
      if (list.Any<PrzesylkaZeZbioru>())
        this._usluga.DrukujListy(list.Select<PrzesylkaZeZbioru, RekordListuPoczty>(x => x.ZHistorii).ToList<RekordListuPoczty>(), this.WybranyZbior.idBufor, true);
      else
        DXMessageBox.Show("Zaznacz przynajmniej jedną etykietę", "Wydruk etykiet", MessageBoxButton.OK, MessageBoxImage.Hand);
    }

    public ICommand WydrukujZbiorczoEtykietyZBufora => new RelayCommand(() => this.WydrukujZbiorczoEtykietyZBuforaExecute(), () => this.CanWydrukujZbiorczoEtykietyZBuforaExecute());

    public bool CanWydrukujZbiorczoEtykietyZBuforaExecute() => this.WybranyZbior != null;

    /// <summary>
    /// Marked rows go through DrukujZbiorczoListy, which separates plain letters. With nothing
    /// marked, and after the user confirms the count, every row's GUID is sent to the batch print
    /// without that separation.
    /// </summary>
    public void WydrukujZbiorczoEtykietyZBuforaExecute()
    {
      List<PrzesylkaZeZbioru> list = this.PrzesylkiZeZbioru.Where<PrzesylkaZeZbioru>(x => x.Zaznaczony).ToList<PrzesylkaZeZbioru>();
      if (list.Any<PrzesylkaZeZbioru>())
        this.DrukujZbiorczoListy(list);
      else if (MessageBoxResult.Yes == DXMessageBox.Show(string.Format("Czy chcesz wydrukować etykiety dla wszystkich listów ze zbioru? {0} sztuk.", this.PrzesylkiZeZbioru.Count), "Wydruk zbiorczy", MessageBoxButton.YesNo, MessageBoxImage.Question))
        this._usluga.DrukujListyZbiorczoZBufora(this.PrzesylkiZeZbioru.Select<PrzesylkaZeZbioru, string>(x => x.ZeZbioru.guid).ToList<string>(), false, string.Empty);
    }

    /// <summary>
    /// Splits the rows by history method. Plain economy and priority letters are taken out of the
    /// GUID list and printed as own labels, using the set's dataNadania and the sender and contract
    /// data from the print settings. All other rows, including rows without a history record, go to
    /// the batch print by GUID. For example, five marked rows with two plain letters give three
    /// GUIDs for batch printing and two records for own labels.
    /// </summary>
    private void DrukujZbiorczoListy(List<PrzesylkaZeZbioru> listyDoWydurku)
    {
      List<string> guidyDoWydruku = listyDoWydurku.Select<PrzesylkaZeZbioru, string>(x => x.ZeZbioru.guid).ToList<string>();
      foreach (PrzesylkaZeZbioru przesylkaZeZbioru in listyDoWydurku)
      {
        if (przesylkaZeZbioru.ZHistorii != null && (przesylkaZeZbioru.ZHistorii.MetodaEksportu == MetodaEksportuEnum.PocztaZwyklyEkonomiczny || przesylkaZeZbioru.ZHistorii.MetodaEksportu == MetodaEksportuEnum.PocztaZwyklyPriorytetowy))
          guidyDoWydruku.Remove(przesylkaZeZbioru.ZeZbioru.guid);
      }
      if (guidyDoWydruku.Any<string>())
        this._usluga.DrukujListyZbiorczoZBufora(guidyDoWydruku, false, string.Empty);
      List<RekordListuPoczty> listyZwykle = listyDoWydurku.Where<PrzesylkaZeZbioru>(x => x.ZHistorii != null).Select<PrzesylkaZeZbioru, RekordListuPoczty>(x => x.ZHistorii).Where<RekordListuPoczty>(x => x.MetodaEksportu == MetodaEksportuEnum.PocztaZwyklyEkonomiczny || x.MetodaEksportu == MetodaEksportuEnum.PocztaZwyklyPriorytetowy).ToList<RekordListuPoczty>();
      if (!listyZwykle.Any<RekordListuPoczty>())
        return;
      this._usluga.DrukujZbiorczoEtykietyListuZwyklego(listyZwykle, this.WybranyZbior.dataNadania, this._setWydruki.DaneNadawcyNaEtykietyWlasne, this._setWydruki.DaneUmowyNaEtykietyWlasne);
    }

    public ICommand UsunPozycjeZBufora => new RelayCommand(() => this.UsunPozycjeZBuforaExecute(), () => this.CanUsunPozycjeZBuforaExecute());

    public bool CanUsunPozycjeZBuforaExecute() => this.WybranyZbior != null;

    public void UsunPozycjeZBuforaExecute()
    {
      // The marked rows are copied into a separate list first, so removing them from
      // PrzesylkiZeZbioru inside the loop below does not change the sequence being iterated.
      List<PrzesylkaZeZbioru> przesylkaZeZbioruList = this.PrzesylkiZeZbioru.Where<PrzesylkaZeZbioru>(x => x.Zaznaczony).ToList<PrzesylkaZeZbioru>();
      if (!przesylkaZeZbioruList.Any<PrzesylkaZeZbioru>() || MessageBoxResult.Yes != DXMessageBox.Show(string.Format("Czy na peno chcesz usunąc {0} listy?", przesylkaZeZbioruList.Count), "Usuwanie listów", MessageBoxButton.YesNo, MessageBoxImage.Question))
      {
        DXMessageBox.Show("Zaznacz przynajmniej jedną etykietę", "Usuwanie listów", MessageBoxButton.OK, MessageBoxImage.Hand);
      }
      else
      {
        // Each marked shipment is removed from the set one by one. A row leaves the on-screen list
        // only when the service confirms its removal, so shipments that failed stay visible.
        foreach (PrzesylkaZeZbioru przesylkaZeZbioru in przesylkaZeZbioruList)
        {
          if (this._usluga.UsunPozycjeZBufora(przesylkaZeZbioru.ZeZbioru.guid, this.WybranyZbior.idBufor))
            this.PrzesylkiZeZbioru.Remove(przesylkaZeZbioru);
        }
      }
    }

    public ICommand PobierzPlacowkiOdbioru => new RelayCommand(() => this.PobierzPlacowkiOdbioruExecute(), () => this.CanPobierzPlacowkiOdbioruExecute());

    public bool CanPobierzPlacowkiOdbioruExecute() => true;

    /// <summary>
    /// A null service means no account was loaded, and an exception with recovery steps is raised.
    /// After the user confirms, the fetched pickup points are saved both through
    /// PlacowkiOdbioruPrzesylek.Zapisz and into Historia, and the number saved is reported.
    /// </summary>
    public void PobierzPlacowkiOdbioruExecute()
    {
      if (this._usluga == null)
        throw new KomunikatZOpisemException("Nie poprawne załadowanie danych konta Poczty Polskiej.", new List<string>()
        {
                    "1. Przełącz konto Poczty Polskiej aby zrestartować usługę",
                    "2. Upewniij się że dane logoania są poprawne (np. czy pobierają się bufory/zbiory)",
                    "3. Spróbuj ponownie pobrać placówki"
        });
      if (this._messageService.Show("Pobieranie placówek może potrwać kilka minut. Czy kontynuować?", "Pobieranie placówek", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
        return;
      List<PlacowkaOdbioruPrzesylkiPoczty> placowkaOdbioruPrzesylkiPocztyList = this._usluga.GetPlacowkiPocztowe();
      PlacowkiOdbioruPrzesylek odbioruPrzesylek = new PlacowkiOdbioruPrzesylek();
      odbioruPrzesylek.Placowki = placowkaOdbioruPrzesylkiPocztyList;
      odbioruPrzesylek.Zapisz();
      this._historia.ZapiszPlacowkiPoczty(placowkaOdbioruPrzesylkiPocztyList);
      this._messageService.Show(string.Format("Pobrano placówek: {0}", odbioruPrzesylek.Placowki.Count), "Pobieranie placówek odbioru", MessageBoxButton.OK, MessageBoxImage.Asterisk);
    }

    public ICommand OdswiezPrzekazaneZbiory => new RelayCommand(() => this.OdswiezPrzekazaneZbioryExecute(), () => this.CanOdswiezPrzekazaneZbioryExecute());

    public bool CanOdswiezPrzekazaneZbioryExecute() => this.WybraneKonto != null;

    public void OdswiezPrzekazaneZbioryExecute()
    {
      // Queries sets handed over between DataOdWyszukiwaniaPrzekazanychZbiorow and today. The
      // first one is preselected, or null when the list is empty.
      List<EnvelopeInfoType> listaZbiorow = this._usluga.GetListaZbiorow(this.DataOdWyszukiwaniaPrzekazanychZbiorow, DateTime.Today);
      this.DostepnePrzekazaneZbiory = listaZbiorow.Any<EnvelopeInfoType>() ? listaZbiorow.ToObservableCollection<EnvelopeInfoType>() : new ObservableCollection<EnvelopeInfoType>();
      this.WybranyPrzekazanyZbior = this.DostepnePrzekazaneZbiory.FirstOrDefault<EnvelopeInfoType>();
    }

    public ICommand UruchomPodgladPrzekazanegoZbioru => new RelayCommand(() => this.UruchomPodgladPrzekazanegoZbioruExecute(), () => this.CanUruchomPodgladPrzekazanegoZbioruExecute());

    public bool CanUruchomPodgladPrzekazanegoZbioruExecute() => this.WybranyPrzekazanyZbior != null;

    /// <summary>
    /// Opens a modal preview of the handed-over set by its idEnvelope, reusing the current service
    /// and history.
    /// </summary>
    public void UruchomPodgladPrzekazanegoZbioruExecute() => new POCZTAPOLSKA.VIEW.PrzesylkiZeZbioruView(new PrzesylkiZeZbioruViewModel(this.WybranyPrzekazanyZbior.idEnvelope, this._usluga, this._historia)).ShowDialog();

    public ICommand ZmienionoTrybPracy => new RelayCommand(() => this.ZmienionoTrybPracyExecute(), () => this.CanZmienionoTrybPracyExecute());

    public bool CanZmienionoTrybPracyExecute() => true;

    /// <summary>
    /// Copies the mode flag into the shared filters so the same mode is read on the next start.
    /// </summary>
    public void ZmienionoTrybPracyExecute() => this.Filtry.PocztaCzyTrybIwdWlaczony = this.CzyTrybIwd;

    public ICommand FiltrujUrzedyNadania => new RelayCommand(() => this.FiltrujUrzedyNadaniaExecute(), () => this.CanFiltrujUrzedyNadaniaExecute());

    public bool CanFiltrujUrzedyNadaniaExecute() => true;

    /// <summary>
    /// A null or empty office list gives a new empty filtered list. A non-blank filter keeps
    /// offices whose opis contains the filter after both are upper-cased, so "kra" matches an
    /// office described as "KRAKÓW 1". A blank filter makes the filtered list the same instance as
    /// UrzedyNadania.
    /// </summary>
    public void FiltrujUrzedyNadaniaExecute()
    {
      if (this.UrzedyNadania == null || !this.UrzedyNadania.Any<UrzadNadaniaZAdresem>())
      {
        this.UrzedyNadaniaPrzefiltrowane = new ObservableCollection<UrzadNadaniaZAdresem>();
      }
      else
      {
        if (!string.IsNullOrWhiteSpace(this.FiltrUrzeduNadaniaIwd))
        {
          List<UrzadNadaniaZAdresem> list = this.UrzedyNadania.Where<UrzadNadaniaZAdresem>(u => u.UrzadNadania.opis.ToUpper().Contains(this.FiltrUrzeduNadaniaIwd.ToUpper())).ToList<UrzadNadaniaZAdresem>();
          this.UrzedyNadaniaPrzefiltrowane = new ObservableCollection<UrzadNadaniaZAdresem>((IEnumerable<UrzadNadaniaZAdresem>) list);
        }
        else
          this.UrzedyNadaniaPrzefiltrowane = this.UrzedyNadania;
      }
    }

    public ICommand WybranoUrzadNadaniaIwd => new RelayCommand(() => this.WybranoUrzadNadaniaIwdExecute(), () => this.CanWybranoUrzadNadaniaIwdExecute());

    public bool CanWybranoUrzadNadaniaIwdExecute() => this.WybranyUrzadNadaniaIwd != null;

    /// <summary>
    /// Stores the chosen IWD office id in Filtry, where OdswiezDaneKarty looks it up again on the
    /// next account load.
    /// </summary>
    public void WybranoUrzadNadaniaIwdExecute() => this.Filtry.PocztaIwdUrzadNadania = this.WybranyUrzadNadaniaIwd.Id;

    public ICommand WyswietlPrzesylkiIwd => new RelayCommand(() => this.WyswietlPrzesylkiIwdExecute(), () => this.CanWyswietlPrzesylkiIwdExecute());

    public bool CanWyswietlPrzesylkiIwdExecute() => true;

    /// <summary>
    /// Queries history for the selected account's IWD shipments. It uses MetodaEksportuEnum.Brak,
    /// the optional start date, an empty text and 0 as the other criteria, plus the flag for
    /// shipments not yet closed. The result replaces the displayed collection rather than updating
    /// it.
    /// </summary>
    public void WyswietlPrzesylkiIwdExecute()
    {
      List<RekordListuPoczty> pocztyPrzesylkiIwd = this._historia.GetPrzesylkiIwd(MetodaEksportuEnum.Brak, this.CzyDataOdIwd ? this.DataOdIwd : DateTime.MinValue, this.WybraneKonto.Id, string.Empty, 0, this.PokazujNieZamknieteIwd);
      this.WyswietloneRekordyIwd = new ObservableCollection<RekordListuPoczty>((IEnumerable<RekordListuPoczty>) pocztyPrzesylkiIwd);
    }

    public ICommand UsunPrzesylkeIwd => new RelayCommand(() => this.UsunPrzesylkeIwdExecute(), () => this.CanUsunPrzesylkeIwdExecute());

    public bool CanUsunPrzesylkeIwdExecute() => this.WybranyRekordIwd != null;

    /// <summary>
    /// The record is deleted from history first, and the row is removed from the displayed list
    /// only when that deletion reports success.
    /// </summary>
    public void UsunPrzesylkeIwdExecute()
    {
      if (!this._historia.UsunList(this.WybranyRekordIwd.ID, AdminPrefs.Instance.GetIdZalogowanego()))
        return;
      this.WyswietloneRekordyIwd.Remove(this.WybranyRekordIwd);
    }

    public ICommand DrkujListPrzewozowyIwd => new RelayCommand(() => this.DrkujListPrzewozowyIwdExecute(), () => this.CanDrkujListPrzewozowyIwdExecute());

    public bool CanDrkujListPrzewozowyIwdExecute() => this.WybranyRekordIwd != null && !string.IsNullOrWhiteSpace(this.WybranyRekordIwd.NumerZamkniecia);

    public void DrkujListPrzewozowyIwdExecute()
    {
    }

    public ICommand PrzeslijZbiorIwd => new RelayCommand(() => this.PrzeslijZbiorIwdExecute(), () => this.CanPrzeslijZbiorIwdExecute());

    public bool CanPrzeslijZbiorIwdExecute() => true;

    /// <summary>
    /// Works only on marked records and returns without any message when none are marked. The IWD
    /// set string is built from the records, the account's NadawcaDoIwd, the set name and the date,
    /// and is sent with the chosen office Id, or 0 when none is chosen. A returned id of 0 or less
    /// shows an information box and leaves the statuses unchanged. Otherwise each record gets
    /// PP_PMA with text like "(77) name", and a preview of the new set opens.
    /// </summary>
    public void PrzeslijZbiorIwdExecute()
    {
      List<RekordListuPoczty> list = this.WyswietloneRekordyIwd.Where<RekordListuPoczty>(w => w.Zaznaczony).ToList<RekordListuPoczty>();
      if (!list.Any<RekordListuPoczty>())
        return;
      int idNadawcaIwd = this._usluga.PrzeslijZbiorIwd(this.WybranyUrzadNadaniaIwd?.Id ?? 0, IwdService.PrzygotujZbiorString(list, this.WybraneKonto.NadawcaDoIwd, this.NazwaZbioruIwd, this.DataNadaniaZbioruIwd));
      if (idNadawcaIwd <= 0)
      {
        DXMessageBox.Show("Serwis Poczty Poslkiej nie zwrócił identyfikatora zbioru." + Environment.NewLine + "Prawdpodopodobnie nie został on poprawnie utworzony." + Environment.NewLine + "Sprawdź na stronie WWW Elektronicznego Nadawczy czy są jakieś błędy w przekazanym zbiorze.", "Przekazywanie zbioru", MessageBoxButton.OK, MessageBoxImage.Asterisk);
      }
      else
      {
        foreach (RekordListuPoczty rekordListuPoczty in list)
          this._historia.SetStatusZamkniecia(rekordListuPoczty.ID, StatusAplikacji.PP_PMA.ToString(), DateTime.Now, string.Format("({0}) {1}", idNadawcaIwd, this.NazwaZbioruIwd));
        new POCZTAPOLSKA.VIEW.PrzesylkiZeZbioruView(new PrzesylkiZeZbioruViewModel(idNadawcaIwd, this._usluga, this._historia)).ShowDialog();
      }
    }

    public ICommand ZapiszZbiorJakoXml => new RelayCommand(() => this.ZapiszZbiorJakoXmlExecute(), () => this.CanZapiszZbiorJakoXmlExecuteExecute());

    public bool CanZapiszZbiorJakoXmlExecuteExecute() => true;

    /// <summary>
    /// Builds the same set string as PrzeslijZbiorIwdExecute but writes it to a file chosen by the
    /// user instead of sending it. The file name defaults to NazwaZbioruIwd, and only .xml files
    /// are offered.
    /// </summary>
    public void ZapiszZbiorJakoXmlExecute()
    {
      List<RekordListuPoczty> list = this.WyswietloneRekordyIwd.Where<RekordListuPoczty>(w => w.Zaznaczony).ToList<RekordListuPoczty>();
      if (!list.Any<RekordListuPoczty>())
      {
        DXMessageBox.Show("Zaznacz rekordy które mają być przekazane jako zbiór", "Przekazywanie zbioru IWD", MessageBoxButton.OK, MessageBoxImage.Hand);
      }
      else
      {
        string content = IwdService.PrzygotujZbiorString(list, this.WybraneKonto.NadawcaDoIwd, this.NazwaZbioruIwd, this.DataNadaniaZbioruIwd);
        SaveFileDialog saveFileDialog = new SaveFileDialog();
        saveFileDialog.FileName = this.NazwaZbioruIwd;
        saveFileDialog.DefaultExt = ".xml";
        saveFileDialog.Filter = "Dokumenty XML (.xml)|*.xml";
        bool? wynikDialogu = saveFileDialog.ShowDialog();
        bool oczekiwanyWynik = true;
        // The file is written only when the dialog returns true; a false result or no result
        // leaves the disk untouched.
        if (!(wynikDialogu.GetValueOrDefault() == oczekiwanyWynik & wynikDialogu.HasValue))
          return;
        File.WriteAllText(saveFileDialog.FileName, content);
      }
    }

    public ICommand OtworzPodlgadZbioru => new RelayCommand(() => this.OtworzPodlgadZbioruExecute(), () => this.CanOtworzPodlgadZbioruExecute());

    public bool CanOtworzPodlgadZbioruExecute() => this.WybranyRekordIwd != null && !string.IsNullOrWhiteSpace(this.WybranyRekordIwd.NumerZamkniecia);

    /// <summary>
    /// Extracts the set id from the record's NumerZamkniecia with PocztaHelper.GetIdZbioru. A
    /// result of 0 or less shows an error naming the closing number; otherwise a modal preview of
    /// that set opens.
    /// </summary>
    public void OtworzPodlgadZbioruExecute()
    {
      int idZbioru = PocztaHelper.GetIdZbioru(this.WybranyRekordIwd.NumerZamkniecia);
      if (idZbioru <= 0)
      {
        DXMessageBox.Show("Nie można zdekodować identyfikatora zbioru z numeru zamknięcia: " + this.WybranyRekordIwd.NumerZamkniecia, "Otwieranie okna podgladu zbioru", MessageBoxButton.OK, MessageBoxImage.Hand);
      }
      else
      {
        new POCZTAPOLSKA.VIEW.PrzesylkiZeZbioruView(new PrzesylkiZeZbioruViewModel(idZbioru, this._usluga, this._historia)).ShowDialog();
      }
    }

    public ICommand DodajListReczny => new RelayCommand(() => this.DodajListRecznyExecute(), () => this.CanDodajListRecznyExecute());

    public bool CanDodajListRecznyExecute() => this.WybranyZbior != null;

    /// <summary>
    /// After the permission check, the user picks from the export methods whose interface is
    /// ElektronicznyNadawca, and cancelling stops here. A blank shipment template is built for that
    /// method and tagged with it. A new history record gets manual source data, and a freshly built
    /// service prepares the shipment. The record is passed by ref, so that call may replace the
    /// local record. The shipment list is not reloaded afterwards.
    /// </summary>
    public void DodajListRecznyExecute()
    {
      KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PocztaDodanieRecznego);
      WybierzMetodeEksportuViewModel viewModel = new WybierzMetodeEksportuViewModel(MetodyEksportu.Instance.Metody.Where<MetodaEksportu>(x => x.Interfejs == InterfejsPrzewoznika.ElektronicznyNadawca).ToList<MetodaEksportu>(), "List nie powiązany z dokumentem");
      new WybierzMetodeEksportuView(viewModel).ShowDialog();
      if (viewModel.WybranaMetodaEksportu == null)
        return;
      PocztaPrzesylki przesylkaReczna = this.GetPrzesylkaReczna(viewModel.WybranaMetodaEksportu.Metoda, this.WybraneKonto);
      przesylkaReczna.Metoda = viewModel.WybranaMetodaEksportu.Metoda;
      RekordListuPoczty rekordListuPoczty = new RekordListuPoczty();
      rekordListuPoczty.ZapiszDaneZrodla(DaneZrodla.Reczne(), DateTime.Now, (IKontoDostepowe) this.WybraneKonto);
      new ElektronicznyNadawcaEksportService(this.WybraneKonto, this._setWydruki, this._windowService, this._messageService, this._wyszukiwarkaKontrahentow, this._historia, this._zapisywarka).PrzygotujListWElektronicznymNadawcy(ref rekordListuPoczty, przesylkaReczna, true, viewModel.WybranaMetodaEksportu.Metoda, this._historia);
    }

    /// <summary>
    /// Maps the export method to a new, mostly empty shipment object with defaults preset for the
    /// form. Most domestic types start with the country "PL". The pallet type and the three types
    /// with a related-order object use "Polska", and some types get an address without a preset
    /// country. Any method not listed raises a KomunikatException that names the method.
    /// </summary>
    private PocztaPrzesylki GetPrzesylkaReczna(
      MetodaEksportuEnum metoda,
      KontoPocztyPolskiej wybraneKonto)
    {
      // The economy parcel and the two priority parcel variants share the type and size class B
      // and differ only in kategoria.
      if (metoda == MetodaEksportuEnum.PocztaPaczkaPocztowaEkonomiczna)
        return new PaczkaPocztowaType()
        {
          adres = new AdresPoczty()
          {
            Kraj = "PL"
          },
          gabaryt = GabarytType.GABARYT_B,
          kategoria = KategoriaType.EKONOMICZNA
        };
      if (metoda == MetodaEksportuEnum.PocztaPaczkaPocztowa || metoda == MetodaEksportuEnum.PocztaPaczkaPocztowaPriorytetowa)
        return new PaczkaPocztowaType()
        {
          adres = new AdresPoczty()
          {
            Kraj = "PL"
          },
          gabaryt = GabarytType.GABARYT_B,
          kategoria = KategoriaType.PRIORYTETOWA
        };
      // All three courier variants start with the same KURIERSKA48 delivery term.
      if (metoda == MetodaEksportuEnum.PocztaValrovia || metoda == MetodaEksportuEnum.PocztaValroviaKurier2021 || metoda == MetodaEksportuEnum.PocztaValroviaKurierNaDzis)
        return new UslugaKurierskaType()
        {
          adres = new AdresPoczty()
          {
            Kraj = "PL"
          },
          termin = TerminKurierskaType.KURIERSKA48
        };
      // Registered domestic letters start with size class A and format B4; the economy and
      // priority variants differ only in kategoria.
      if (metoda == MetodaEksportuEnum.PocztaPoleconyEkonomiczny)
        return new PrzesylkaPoleconaKrajowaType()
        {
          adres = new AdresPoczty()
          {
            Kraj = "PL"
          },
          gabaryt = GabarytType.GABARYT_A,
          Format = FormatType.B4,
          kategoria = KategoriaType.EKONOMICZNA
        };
      if (metoda == MetodaEksportuEnum.PocztaPoleconyPriorytetowy)
        return new PrzesylkaPoleconaKrajowaType()
        {
          adres = new AdresPoczty()
          {
            Kraj = "PL"
          },
          gabaryt = GabarytType.GABARYT_A,
          Format = FormatType.B4,
          kategoria = KategoriaType.PRIORYTETOWA
        };
      if (metoda == MetodaEksportuEnum.PocztaPrzesylkaBiznesowa)
        return new PrzesylkaBiznesowaType()
        {
          adres = new AdresPoczty()
          {
            Kraj = "PL"
          },
          gabaryt = GabarytBiznesowaType.GABARYT_A
        };
      // Both company registered variants handled here start in the economy category; the priority
      // variant follows.
      if (metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPolecona || metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaEkonomiczna)
        return new PrzesylkaFirmowaPoleconaType()
        {
          adres = new AdresPoczty()
          {
            Kraj = "PL"
          },
          kategoria = KategoriaType.EKONOMICZNA
        };
      if (metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaPriorytetowa)
        return new PrzesylkaFirmowaPoleconaType()
        {
          adres = new AdresPoczty()
          {
            Kraj = "PL"
          },
          kategoria = KategoriaType.PRIORYTETOWA
        };
      if (metoda == MetodaEksportuEnum.PocztaZagranicznaPolecona)
        return new PrzesylkaPoleconaZagranicznaType()
        {
          adres = new AdresPoczty()
          {
            Kraj = ""
          }
        };
      if (metoda == MetodaEksportuEnum.PocztaZwyklyEkonomiczny)
        return new ListZwyklyType()
        {
          Adres = new AdresPoczty(),
          kategoria = KategoriaType.EKONOMICZNA
        };
      if (metoda == MetodaEksportuEnum.PocztaZwyklyPriorytetowy)
        return new ListZwyklyType()
        {
          Adres = new AdresPoczty()
          {
            Kraj = "PL"
          },
          kategoria = KategoriaType.PRIORYTETOWA
        };
      if (metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna)
        return new PrzesylkaNierejestrowanaKrajowaType()
        {
          Adres = new AdresPoczty(),
          kategoria = KategoriaType.EKONOMICZNA
        };
      if (metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa)
        return new PrzesylkaNierejestrowanaKrajowaType()
        {
          Adres = new AdresPoczty(),
          kategoria = KategoriaType.PRIORYTETOWA
        };
      if (metoda == MetodaEksportuEnum.PocztaZwyklyFirmowyEkonomiczny)
        return new ListZwyklyFirmowyType()
        {
          adres = new AdresPoczty(),
          kategoria = KategoriaType.EKONOMICZNA
        };
      if (metoda == MetodaEksportuEnum.PocztaZwyklyFirmowyPriorytetowy)
        return new ListZwyklyFirmowyType()
        {
          adres = new AdresPoczty(),
          kategoria = KategoriaType.EKONOMICZNA
        };
      if (metoda == MetodaEksportuEnum.PocztaPaczka24 || metoda == MetodaEksportuEnum.PocztaPaczka48)
        return new UslugaPaczkowaType()
        {
          adres = new AdresPoczty()
          {
            Kraj = "PL"
          }
        };
      // The pallet template assumes a EUR pallet loaded today and delivered tomorrow.
      if (metoda == MetodaEksportuEnum.PocztaPrzesylkaPaletowa)
        return new PrzesylkaPaletowaType()
        {
          adres = new AdresPoczty()
          {
            Kraj = "Polska"
          },
          paleta = new PaletaType()
          {
            rodzajPalety = RodzajPaletyType.EUR
          },
          dataDostawy = DateTime.Today.AddDays(1.0),
          dataZaladunku = DateTime.Today
        };
      if (metoda == MetodaEksportuEnum.PocztaGlobalExpres)
        return new GlobalExpresType()
        {
          adres = new AdresPoczty()
        };
      // The two EU foreign parcel variants share one template with an empty return (ZwrotType)
      // object.
      if (metoda == MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiEkon || metoda == MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiPrio)
        return new PaczkaZagranicznaType()
        {
          adres = new AdresPoczty(),
          Zwrot = new ZwrotType()
        };
      // Besides the empty related-order object, the template carries the export method itself in
      // Metoda.
      if (metoda == MetodaEksportuEnum.AllegroPrzesylkaPolecona)
        return new PrzesylkaFirmowaPoleconaType()
        {
          adres = new AdresPoczty()
          {
            Kraj = "Polska"
          },
          kategoria = KategoriaType.EKONOMICZNA,
          relatedToAllegro = new RelatedToAllegroType(),
          Metoda = metoda
        };
      // Built step by step. Items holds exactly one empty UrzadWydaniaEPrzesylkiType, the object
      // for the pickup office.
      if (metoda == MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie)
      {
        PrzesylkaBiznesowaType przesylkaBiznesowaType = new PrzesylkaBiznesowaType();
        przesylkaBiznesowaType.adres = new AdresPoczty()
        {
          Kraj = "Polska"
        };
        przesylkaBiznesowaType.gabaryt = GabarytBiznesowaType.GABARYT_A;
        przesylkaBiznesowaType.relatedToAllegro = new RelatedToAllegroType();
        przesylkaBiznesowaType.Items = new object[1]
        {
                    new UrzadWydaniaEPrzesylkiType()
        };
        przesylkaBiznesowaType.Metoda = metoda;
        return przesylkaBiznesowaType;
      }
      if (metoda == MetodaEksportuEnum.AllegroValroviaKurier48)
        return new PrzesylkaBiznesowaType()
        {
          adres = new AdresPoczty()
          {
            Kraj = "Polska"
          },
          gabaryt = GabarytBiznesowaType.GABARYT_A,
          relatedToAllegro = new RelatedToAllegroType(),
          Metoda = metoda
        };
      // Reached only when no branch above matched the method.
      throw new KomunikatException(string.Format("Nie ma możliwości dodania listu ręcznego dla metody: {0}", metoda));
    }
  }
}
