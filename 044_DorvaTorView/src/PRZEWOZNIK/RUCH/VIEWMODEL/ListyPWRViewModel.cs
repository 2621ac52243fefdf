/*
 * Drives a screen of PWR shipment lists. The user picks an account and loads that account's saved
 * lists from Historia, filtered by manifest state and date range. Ticked or highlighted lists can
 * then be printed as labels, as a collective printout or as a handover document; one list can be
 * deleted, or a manual list created through RuchEksportService. The selected account is the shared
 * hub: choosing it clears the displayed lists and rebuilds the export service, and most commands
 * are enabled only while it is set. Print settings live in a field that is read at construction
 * and read again after their dialog closes. A second view model loads and saves those print
 * settings together with the installed printers.
 */
namespace DorvaTor.View.PRZEWOZNIK.RUCH.VIEWMODEL
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.ComponentModel;
  using System.Linq;
  using System.Windows;
  using System.Windows.Input;
  using DevExpress.Xpf.Core;
  using DorvaTor.View.COMMON;
  using DorvaTor.View.COMMON.BASE;
  using DorvaTor.View.PRZEWOZNIK.COMON.VIEW;
  using DorvaTor.View.PRZEWOZNIK.RUCH.VIEW;
  using DorvaTor.Model.COMON;
  using DorvaTor.Model.HISTORIA;
  using DorvaTor.Model.INTERFEJSY;
  using DorvaTor.Model.PRZEWOZNIK.COMMON;
  using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
  using DorvaTor.Model.PRZEWOZNIK.RUCH;
  using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
  using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;
  using DorvaTor.Model.UZYTKOWNICY;
  using DorvaTor.ModelSTD.COMMON;
  using DorvaTor.ModelSTD.COMMON.ENUMS;
  using DorvaTor.ModelSTD.COMON;
  using DorvaTor.ModelSTD.INTERFEJSY;
  using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
  using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

  public class ListyPWRViewModel : ListyViewModelBase
  {
    public ListyPWRViewModel() : base()
    {
      this.Inicjalizacja();
    }

    /// <summary>
    /// Order matters here: the collection is created first, the account is resolved before
    /// RuchEksportService is built, and date filters are assigned before the saved date filter is applied.
    /// </summary>
    public ListyPWRViewModel(Model.HISTORIA.Historia historia,
      FiltryAplikacji filtry,
      IWindowService windowService,
      IMessageBoxService messageService,
      IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
      ILokalizacjeRuch lokalizacjeZBazy)
    {
      // Runs first so that WyswietloneListy exists before anything else touches the view model.
      this.Inicjalizacja();
      this._lokalizacjeZBazy = lokalizacjeZBazy;
      this._windowService = windowService;
      this._messageService = messageService;
      this._historia = historia;
      this._wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
      this.Filtry = filtry;
      // The same Historia object serves the saver both as the settings store and as the list-data
      // sink.
      this._zapisywarka = ZapisywanieDanychListuFactory.GetDlaPP((IBazaUstawien)historia, (IHistoriaDodajDaneListu)historia); ;
      this.Konta = this._historia
        .PobierzUstawienieAktualnegoProfilu<KontaPWR>(RodzajUstawienia.PaczkaWRuchKonta); ;

      // When no default account exists, an empty id is looked up instead of dereferencing null.
      this.WybraneKonto = Konta.GetKonto(Konta.GetDomyslneKonto()?.Id ?? string.Empty);
      this._usluga = new RuchEksportService(WybraneKonto,
        this._windowService,
        this._messageService,
        this._wyszukiwarkaKontrahentow,
        this._zapisywarka,
          this._lokalizacjeZBazy);

      // Only these two choices are offered; PobierzListyExecute compares the stored filter against
      // them.
      this.FiltrPobierania = new ObservableCollection<string>() { Wszystkie, BezManifestu };
      this.PrzypiszWszystkieFiltryDat();
      // Applies the date filter stored in Filtry.PWRWybranyFiltrDaty, so loading starts with that
      // stored date choice.
      this.ZmienUstawienieDatyExecute(this.Filtry.PWRWybranyFiltrDaty);
      this._ustWydruku = UstawieniaWydrukuPWR.Odczytaj();
      this.DostepneMetodyPrzygotowaniaListuRecznego = new ObservableCollection<MetodaEksportu>()
      {
        MetodyEksportu.Instance.GetMetoda(MetodaEksportuEnum.PaczkaWRuch),
        MetodyEksportu.Instance.GetMetoda(MetodaEksportuEnum.PaczkaWRuchAllegro)
      };
      // PaczkaWRuch is first in the list, so it becomes the default method for manual lists.
      this.WybranaMetodaPrzygotowaniaListuRecznego = DostepneMetodyPrzygotowaniaListuRecznego
        .First();
    }

    /// <summary>
    /// Shared by both constructors, it guarantees a non-null collection even when the parameterless
    /// constructor leaves the services unset.
    /// </summary>
    private void Inicjalizacja()
    {

      this.WyswietloneListy = new ObservableCollection<ListPWR>();
      this.CzySrodowiskoTestowe = false;
    }

    /// <summary>
    /// Not readonly: WybranoKontoExecute replaces it whenever a non-null account is chosen, so that
    /// saving goes through a service built for that account.
    /// </summary>
    private RuchEksportService _usluga;
    private readonly ILokalizacjeRuch _lokalizacjeZBazy;
    private IWindowService _windowService;
    private IMessageBoxService _messageService;
    private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
    private IZapisywanieDanychListu _zapisywarka;
    /// <summary>
    /// Snapshot of the print settings that is passed to every print call; it is refreshed only in
    /// the constructor and after the print settings dialog.
    /// </summary>
    private UstawieniaWydrukuPWR _ustWydruku;

    #region Bindowane pola
    private ObservableCollection<ListPWR> _wyswietloneListy;

    /// <summary>
    /// Replacing the collection also re-raises the names of the commands that read it, so bindings
    /// fetch fresh command objects; the Equals check makes re-assigning the same instance a no-op.
    /// </summary>
    public ObservableCollection<ListPWR> WyswietloneListy
    {
      get => this._wyswietloneListy;
      set
      {
        if (object.Equals(this._wyswietloneListy, value))
          return;
        this._wyswietloneListy = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WydrukujListy)));
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WydrukujListyZbiorczo)));
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(GenerujDokumentPrzekazaniaPaczek)));
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UsunWybrany)));
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietloneListy)));
      }
    }
    private ListPWR _wybranyList;

    /// <summary>
    /// WydrukWybranego and UsunWybrany test this property in CanExecute, so they are re-announced
    /// on every change.
    /// </summary>
    public ListPWR WybranyList
    {
      get => this._wybranyList;
      set
      {
        if (object.Equals(this._wybranyList, value))
          return;
        this._wybranyList = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WydrukWybranego)));
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UsunWybrany)));
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranyList)));
      }
    }
    private KontaPWR _konta;

    /// <summary>
    /// Reloaded from the current profile's settings in the constructor and again after the accounts
    /// dialog.
    /// </summary>
    public KontaPWR Konta
    {
      get => this._konta;
      set
      {
        if (object.Equals(this._konta, value))
          return;
        this._konta = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Konta)));
      }
    }
    private KontoPWR _wybraneKonto;

    /// <summary>
    /// Setting the account only announces the dependent commands; the export service is rebuilt in
    /// WybranoKontoExecute, not here.
    /// </summary>
    public KontoPWR WybraneKonto
    {
      get => this._wybraneKonto;
      set
      {
        if (object.Equals(this._wybraneKonto, value))
          return;
        this._wybraneKonto = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranoKonto)));
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PobierzListy)));
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WydrukujListy)));
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WydrukujListyZbiorczo)));
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WydrukWybranego)));
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(GenerujDokumentPrzekazaniaPaczek)));
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajListReczny)));
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybraneKonto)));
      }
    }
    private ObservableCollection<MetodaEksportu> _dostepneMetodyPrzygotowaniaListuRecznego;

    public ObservableCollection<MetodaEksportu> DostepneMetodyPrzygotowaniaListuRecznego
    {
      get => this._dostepneMetodyPrzygotowaniaListuRecznego;
      set
      {
        if (object.Equals(this._dostepneMetodyPrzygotowaniaListuRecznego, value))
          return;
        this._dostepneMetodyPrzygotowaniaListuRecznego = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneMetodyPrzygotowaniaListuRecznego)));
      }
    }
    private MetodaEksportu _wybranaMetodaPrzygotowaniaListuRecznego;

    /// <summary>
    /// DodajListReczny requires a chosen method, so it is re-announced.
    /// </summary>
    public MetodaEksportu WybranaMetodaPrzygotowaniaListuRecznego
    {
      get => this._wybranaMetodaPrzygotowaniaListuRecznego;
      set
      {
        if (object.Equals(this._wybranaMetodaPrzygotowaniaListuRecznego, value))
          return;
        this._wybranaMetodaPrzygotowaniaListuRecznego = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajListReczny)));
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranaMetodaPrzygotowaniaListuRecznego)));
      }
    }
    #endregion

    #region Komendy
    /// <summary>
    /// Each read of a command property builds a new RelayCommand, so raising PropertyChanged with
    /// its name makes bound controls take a fresh instance and query CanExecute again.
    /// </summary>
    public ICommand WybranoKonto => new RelayCommand(
     this.WybranoKontoExecute, this.CanWybranoKontoExecute);
    public bool CanWybranoKontoExecute()
    {
      return true;
    }
    /// <summary>
    /// The lists shown belong to the previous account, so they and the highlighted list are cleared
    /// first; with a null account the old service is kept.
    /// </summary>
    public void WybranoKontoExecute()
    {
      this.WyswietloneListy = new ObservableCollection<ListPWR>();
      this.WybranyList = null;
      if (this.WybraneKonto != null)
        this._usluga = new RuchEksportService(WybraneKonto,
          this._windowService,
          this._messageService,
          this._wyszukiwarkaKontrahentow,
          this._zapisywarka,
          this._lokalizacjeZBazy);
    }

    public ICommand PobierzListy => new RelayCommand(
      this.PobierzListyExecute, this.CanPobierzListyExecute);
    public bool CanPobierzListyExecute()
    {
      return this.WybraneKonto != null;
    }
    /// <summary>
    /// Both flags come from one filter value, so at most one is true. With BezManifestu the call
    /// gets (0, true, false, DataOd, DataDo, account id); with Wszystkie it gets (0, false, true,
    /// ...); any other stored value sets both false. The result replaces the collection, which
    /// resets the command bindings.
    /// </summary>
    public void PobierzListyExecute()
    {
      var listy = this._historia.GetListyPaczkaWRuch(0,
        this.Filtry.PWRWybranyFiltrPobierania == BezManifestu,
        this.Filtry.PWRWybranyFiltrPobierania == Wszystkie,
        this.DataOd, this.DataDo, this.WybraneKonto.Id);
      this.WyswietloneListy = new ObservableCollection<ListPWR>(listy);
    }

    public ICommand WydrukujListy => new RelayCommand(
      this.WydrukujListyExecute, this.CanWydrukujListyExecute);
    public bool CanWydrukujListyExecute()
    {
      return this.WybraneKonto != null;
    }
    /// <summary>
    /// Works on the ticked lists (Zaznaczony), not on the highlighted one; with none ticked, a
    /// message is shown and nothing is printed.
    /// </summary>
    public void WydrukujListyExecute()
    {
      var zaznaczone = this.WyswietloneListy.Where(l => l.Zaznaczony).ToList();
      if (zaznaczone.Any())
        WydrukPwrService.DrukujEtykiety(zaznaczone,
          this.WybraneKonto,
          this._ustWydruku);
      else
        DXMessageBox.Show("Wybierz listy do wydruku",
          "Drukowanie", MessageBoxButton.OK, MessageBoxImage.Hand);
    }

    public ICommand WydrukujListyZbiorczo => new RelayCommand(
     this.WydrukujListyZbiorczoExecute, this.CanWydrukujListyZbiorczoExecute)
    ;
    public bool CanWydrukujListyZbiorczoExecute()
    {
      return this.WybraneKonto != null;
    }
    /// <summary>
    /// Uses the same ticked-list selection as WydrukujListyExecute, but hands it to the collective
    /// label printout.
    /// </summary>
    public void WydrukujListyZbiorczoExecute()
    {
      var zaznaczone = this.WyswietloneListy.Where(l => l.Zaznaczony).ToList();
      if (zaznaczone.Any())
        WydrukPwrService.DrukujEtykietyZbiorczo(zaznaczone,
          WybraneKonto,
          _ustWydruku);
      else
        DXMessageBox.Show("Wybierz listy do wydruku",
          "Drukowanie", MessageBoxButton.OK, MessageBoxImage.Hand);
    }

    public ICommand WydrukWybranego => new RelayCommand(
      this.WydrukWybranegoExecute, this.CanWydrukWybranegoExecute);
    public bool CanWydrukWybranegoExecute()
    {
      return this.WybranyList != null;
    }
    /// <summary>
    /// Prints only the highlighted list, wrapped in a one-item list, whether or not it is ticked.
    /// </summary>
    public void WydrukWybranegoExecute()
    {
      WydrukPwrService.DrukujEtykiety(new List<ListPWR>()
      { this.WybranyList },
        this.WybraneKonto,
        _ustWydruku);
    }

    public ICommand GenerujDokumentPrzekazaniaPaczek => new RelayCommand(
      this.GenerujDokumentPrzekazaniaPaczekExecute, this.CanGenerujDokumentPrzekazaniaPaczekExecute);
    /// <summary>
    /// Unlike the other print commands, this checks the collection rather than the account; an
    /// empty selection is handled inside Execute.
    /// </summary>
    public bool CanGenerujDokumentPrzekazaniaPaczekExecute()
    {
      return this.WyswietloneListy != null;
    }
    public void GenerujDokumentPrzekazaniaPaczekExecute()
    {
      // The handover document also receives Historia, unlike the label printouts.
      var zaznaczone = this.WyswietloneListy.Where(l => l.Zaznaczony).ToList();
      if (zaznaczone.Any())
        WydrukPwrService.DrukujDwp(zaznaczone,
          this.WybraneKonto,
          this._ustWydruku,
          this._historia);
      else
        DXMessageBox.Show("Wybierz listy do załącznia",
          "Generowanie DPP", MessageBoxButton.OK, MessageBoxImage.Hand);
    }

    public ICommand OtworzUstawieniaWydruku => new RelayCommand(
      this.OtworzUstawieniaWydrukuExecute, this.CanOtworzUstawieniaWydrukuExecute);
    public bool CanOtworzUstawieniaWydrukuExecute()
    {
      return true;
    }
    public void OtworzUstawieniaWydrukuExecute()
    {
      // The permission check runs before the dialog is created.
      KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PWRUstawieniaWydruku);
      new UstawieniaWydrukuPWRView().ShowDialog();
      _ustWydruku = UstawieniaWydrukuPWR.Odczytaj(); //gdy okno wydruku zostało zamknięte, ustawienia zostały zapisane - potrzebuję ich ponownego odczytania
    }

    public ICommand OtowrzUstawieniaDostepu => new RelayCommand(
      this.OtowrzUstawieniaDostepuExecute, this.CanOtowrzUstawieniaDostepuExecute);
    public bool CanOtowrzUstawieniaDostepuExecute()
    {
      return true;
    }
    /// <summary>
    /// After the accounts dialog closes, the account set is reloaded from the current profile;
    /// WybraneKonto keeps its current object.
    /// </summary>
    public void OtowrzUstawieniaDostepuExecute()
    {
      KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PWRUstawieniaKonta);
      new KontaPWRView(_historia).ShowDialog();
      this.Konta = this._historia
        .PobierzUstawienieAktualnegoProfilu<KontaPWR>(RodzajUstawienia.PaczkaWRuchKonta);
    }

    public ICommand UsunWybrany => new RelayCommand(
      this.UsunWybranyExecute, this.CanUsunWybranyExecute);
    public bool CanUsunWybranyExecute()
    {
      return this.WybranyList != null;
    }
    public void UsunWybranyExecute()
    {
      KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PWRUsuwanieListu);
      // Deletion needs the permission check and an explicit Yes; the prompt names the list by its
      // NumerListu.
      if (MessageBoxResult.Yes == DXMessageBox.Show($"Czy na pewno chcesz usunąć list {this.WybranyList.NumerListu}?",
        "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question))
      {
        // The list is removed from the screen only when UsunList returns true, so a failed delete
        // leaves it visible; WybranyList is not reset here.
        var wynik = this._historia.UsunList(this.WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego());
        if (wynik == true)
          this.WyswietloneListy.Remove(this.WybranyList);
      }
    }

    public ICommand DodajListReczny => new RelayCommand(
      this.DodajListRecznyExecute, this.CanDodajListRecznyExecute);
    public bool CanDodajListRecznyExecute()
    {
      return this.WybraneKonto != null && WybranaMetodaPrzygotowaniaListuRecznego != null;
    }
    public void DodajListRecznyExecute()
    {
      // Both branches prefill a new list from the chosen account, record a manual source stamped
      // with the current time, and then pass the list to the export service with
      // edycjaPrzedEksportem set.
      KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PWRDodanieRecznego);
      DaneZrodla danezrodla = DaneZrodla.Reczne();
      if (this.WybranaMetodaPrzygotowaniaListuRecznego.Metoda == MetodaEksportuEnum.PaczkaWRuch)
      {
        // Example: with InneDaneZwrotu true, the list gets AdresDoZwrotuPWR.Zwrotu and the
        // account's DaneZwrotu, which the visibility converter shows; with false, it gets Nadania
        // and a null AdresZwrotu. TypPaczki 0 is the enum's zero value.
        ListPWR newlist = new ListPWR
        {
          AdresDoZwrotu = this.WybraneKonto.InneDaneZwrotu
            ? AdresDoZwrotuPWR.Zwrotu
            : AdresDoZwrotuPWR.Nadania,
          AdresZwrotu = this.WybraneKonto.InneDaneZwrotu ? this.WybraneKonto.DaneZwrotu : null,
          TypPaczki = 0,
          Nadawca = this.WybraneKonto.DaneNadawcy,
          MetodaEksportu = MetodaEksportuEnum.PaczkaWRuch
        };
        newlist.ZapiszDaneZrodla(danezrodla, DateTime.Now, WybraneKonto);
        this._usluga.ZapiszList(newlist, this._historia, edycjaPrzedEksportem: true, ustWydruku: _ustWydruku);
      }
      else if (this.WybranaMetodaPrzygotowaniaListuRecznego.Metoda == MetodaEksportuEnum.PaczkaWRuchAllegro)
      {
        // Only the created type differs from the branch above: a ListPWRAllegro is stored in a
        // ListPWR variable.
        ListPWR newlist = new ListPWRAllegro
        {
          AdresDoZwrotu = this.WybraneKonto.InneDaneZwrotu
            ? AdresDoZwrotuPWR.Zwrotu
            : AdresDoZwrotuPWR.Nadania,
          AdresZwrotu = this.WybraneKonto.InneDaneZwrotu ? this.WybraneKonto.DaneZwrotu : null,
          TypPaczki = 0,
          Nadawca = this.WybraneKonto.DaneNadawcy,
          MetodaEksportu = MetodaEksportuEnum.PaczkaWRuch
        };
        newlist.ZapiszDaneZrodla(danezrodla, DateTime.Now, WybraneKonto);
        this._usluga.ZapiszList(newlist, this._historia, edycjaPrzedEksportem: true, ustWydruku: _ustWydruku);
      }
      else
      {
        // Any method other than the two handled above ends here with an exception that names the
        // method.
        throw new NotImplementedException("Brak możliwości przygotowania listu dla metody: " +
          this.WybranaMetodaPrzygotowaniaListuRecznego?.Nazwa);
      }
    }
    #endregion
  }

  /// <summary>
  /// Holds the state of the print settings editor: it reads the stored settings and the installed
  /// printer names when created, and writes the settings when saving.
  /// </summary>
  internal class UstawieniaWydrukuPwrViewModel : UstawieniaViewModelBase
  {
    public UstawieniaWydrukuPwrViewModel()
    {
      this.Ustawienia = UstawieniaWydrukuPWR.Odczytaj();
      this.ZainstalowaneDrukarki = new ObservableCollection<string>(Model.WYDRUKI.DrukarkiService.GetZainstalowaneZPustym());
    }

    #region Bindowane pola

    private UstawieniaWydrukuPWR _ustawienia;
    public UstawieniaWydrukuPWR Ustawienia
    {
      get => this._ustawienia;
      set
      {
        if (object.Equals(this._ustawienia, value))
          return;
        this._ustawienia = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
      }
    }

    private ObservableCollection<string> _zainstalowaneDrukarki;
    public ObservableCollection<string> ZainstalowaneDrukarki
    {
      get => this._zainstalowaneDrukarki;
      set
      {
        if (object.Equals(this._zainstalowaneDrukarki, value))
          return;
        this._zainstalowaneDrukarki = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZainstalowaneDrukarki)));
      }
    }

    /// <summary>
    /// Writes the edited settings and reports success with true; ListyPWRViewModel re-reads
    /// UstawieniaWydrukuPWR after its print settings dialog closes.
    /// </summary>
    public override bool PrzedZapisem()
    {
      this.Ustawienia.Zapisz();
      return true;
    }

    #endregion
  }
}
