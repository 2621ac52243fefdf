/*
 * Backs the GLS export settings screen for one export method. The constructor loads the stored
 * settings from the file store, moves the older separate remark and reference flags into the Uwagi
 * and Referencja description configurations, and enables the pickup point option only for shop
 * delivery. Commands open configuration dialogs that replace parts of Ustawienia in memory.
 * PrzedZapisem then writes the whole settings object back to the file store.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;
using System;
using System.Windows.Input;


namespace DorvaTor.SUBIEKT_NEXO.DO_GLS
{
  [Serializable]
  public class SubiektNexoDoGlsUstawieniaViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
  {
    private IWindowService _windowService;
    private readonly IMessageBoxService _messageService;
    private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
    private ISubiektNexoDefinicjePolWlasnych _subiekt;

    public SubiektNexoDoGlsUstawieniaViewModel(IWindowService windowService, ISubiektNexoDefinicjePolWlasnych subiekt, IMessageBoxService messageService, IBazaUstawienPlikowych bazaUstawienPlikowych, MetodaEksportuEnum metoda)
      : base(windowService, messageService, subiekt)
    {
      this._windowService = windowService;
      this._subiekt = subiekt;
      this._messageService = messageService;
      // Only the file store is null-checked here. The constructor depends on it straight away to
      // read the settings.
      this._bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException("bazaUstawienPlikowych");
      this.Ustawienia = SubiektNexoDoGlsUstawieniaOdczyt.Get(bazaUstawienPlikowych, metoda);
      // Each older setting is copied onto the newer configuration and then cleared or reset.
      // Because the cleared values are saved too, the next load finds nothing left to move.
      if (!string.IsNullOrWhiteSpace(this.Ustawienia.StaleUwagi))
      {
        this.Ustawienia.Uwagi.StalyTekst = this.Ustawienia.StaleUwagi;
        this.Ustawienia.StaleUwagi = string.Empty;
      }
      if (this.Ustawienia.DodajNumerDokumentuDoUwag)
      {
        this.Ustawienia.Uwagi.NumerDokumentu = true;
        this.Ustawienia.DodajNumerDokumentuDoUwag = false;
      }
      if (this.Ustawienia.DodajNumerOryginaluDoUwag)
      {
        this.Ustawienia.Uwagi.NumerZewnetrzny = true;
        this.Ustawienia.DodajNumerOryginaluDoUwag = false;
      }
      if (this.Ustawienia.DodajNumerDokumentuDoRef)
      {
        this.Ustawienia.Referencja.NumerDokumentu = true;
        this.Ustawienia.DodajNumerDokumentuDoRef = false;
      }
      if (this.Ustawienia.DodajNumerOryginaluDoRef)
      {
        this.Ustawienia.Referencja.NumerZewnetrzny = true;
        this.Ustawienia.DodajNumerOryginaluDoRef = false;
      }
      // Matches the converter, which reads KodPunktuOdbioru only for the shop delivery method.
      this.CzyWlaczonyPunkt = metoda == MetodaEksportuEnum.GlsPlShopDelivery;
    }

    private bool _czyWlaczonyPunkt;
    public bool CzyWlaczonyPunkt
    {
      get
      {
        return this._czyWlaczonyPunkt;
      }
      set
      {
        if (this._czyWlaczonyPunkt == value)
          return;
        this._czyWlaczonyPunkt = value;
        this.OnPropertyChanged(nameof (CzyWlaczonyPunkt));
      }
    }

    private SubiektNexoDoGlsUstawienia _ustawienia;
    public SubiektNexoDoGlsUstawienia Ustawienia
    {
      get
      {
        return this._ustawienia;
      }
      set
      {
        // Replacing the settings also raises change notices for the three command properties. Each
        // of their getters builds a new RelayCommand, so bound controls fetch fresh commands.
        if (object.Equals(this._ustawienia, value))
          return;
        this._ustawienia = value;
        this.OnPropertyChanged(nameof (KonfiguracjaReferencja));
        this.OnPropertyChanged(nameof (KonfiguracjaUwagi));
        this.OnPropertyChanged(nameof (KonfiguracjaPunktuOdbioru));
        this.OnPropertyChanged(nameof (Ustawienia));
      }
    }

    public ICommand KonfiguracjaReferencja
    {
      get
      {
        // Returns a new command on every read, and the command can always run.
        return (ICommand) new RelayCommand(new Action(this.KonfiguracjaReferencjaExecute), () => true);
      }
    }

    public void KonfiguracjaReferencjaExecute()
    {
      // The dialog receives the current reference configuration and returns the one to keep. The
      // change stays in memory until PrzedZapisem writes it to the file store.
      this.Ustawienia.Referencja = OpisNexoKonfiguracja.Konfiguracja(this.Ustawienia.Referencja, this._windowService, this._messageService, this._subiekt);
    }

    public ICommand KonfiguracjaUwagi
    {
      get
      {
        return (ICommand) new RelayCommand(new Action(this.KonfiguracjaUwagiExecute), () => true);
      }
    }

    public void KonfiguracjaUwagiExecute()
    {
      this.Ustawienia.Uwagi = OpisNexoKonfiguracja.Konfiguracja(this.Ustawienia.Uwagi, this._windowService, this._messageService, this._subiekt);
    }

    public ICommand KonfiguracjaPunktuOdbioru
    {
      get
      {
        // Lets the user choose a text-type document attribute through the base class helper and
        // stores it as the source of the pickup point code.
        return (ICommand) new RelayCommand(() => this.Ustawienia.KodPunktuOdbioru = this.KonfiguracjaAtrybutowDokumentut(this.Ustawienia.KodPunktuOdbioru, RodzajAtrybutu.Tekst), () => true);
      }
    }

    public override bool PrzedZapisem()
    {
      // Writes all of Ustawienia, including the migrated fields, and always reports success.
      this._bazaUstawienPlikowych.DoPliku((IUstawienieZapisywalneDoPliku) this.Ustawienia);
      return true;
    }
  }
}
