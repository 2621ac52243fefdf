/*
 * Edits the DPD conversion settings held in one stored `Ustawienie`. The constructor decodes the
 * saved value into `SubiektNexoDoDpdUstawienia`, or starts from a new default object when nothing
 * is saved. Each command hands one settings entry (a reference, description, insurance, weight or
 * dimensions) to an inherited configure method and writes its result back into `Ustawienia`.
 * `PrzedZapisem` serializes `Ustawienia` to XML into the `Ustawienie` and stores it for the given
 * user. `DostepneOdbioryWlasne` offers the `OdbiorWlasny` enum values for binding.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.View.COMMON;
using System;
using DorvaTor.ModelSTD.USTAWIENIA;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.DPD
{
  public class SubiektNexoDoDpdUstawieniaViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
  {
    private IWindowService _windowService;
    private IMessageBoxService _messageService;
    private ISubiektNexoDefinicjePolWlasnych _polaWlasne;
    /// <summary>
    /// Within this class, `_bazaUstawien` and `_idUzytkownika` are read only in `PrzedZapisem`, to
    /// store the edited settings.
    /// </summary>
    private IBazaUstawien _bazaUstawien;
    private int _idUzytkownika;

    private SubiektNexoDoDpdUstawienia _ustawienia;
    private ObservableCollection<OdbiorWlasny> _dostepneOdbioryWlasne;

    public SubiektNexoDoDpdUstawieniaViewModel(
      IWindowService windowService,
      IMessageBoxService messageService,
      ISubiektNexoDefinicjePolWlasnych polaWlasne,
      IBazaUstawien bazaUstawien,
      DorvaTor.ModelSTD.USTAWIENIA.Ustawienie ustawienie,
      int idUzytkownika
     )
     : base(windowService, messageService, polaWlasne, ustawienie)
    {
      _windowService = windowService;
      _messageService = messageService;
      _polaWlasne = polaWlasne;
      _bazaUstawien = bazaUstawien;
      _idUzytkownika = idUzytkownika;

      // An empty or whitespace `Wartosc` means nothing has been saved yet, so decoding is skipped
      // and defaults are used. `Ustawienia` is therefore non-null once construction ends.
      if (!string.IsNullOrWhiteSpace(this.UstawienieBase.Wartosc))
      {
        this.Ustawienia = UstawienieBase.Dekoduj<SubiektNexoDoDpdUstawienia>();
      }
      else
      {
        this.Ustawienia = new SubiektNexoDoDpdUstawienia();
      }
      DostepneOdbioryWlasne = EnumExtension.GetObservableCollection<OdbiorWlasny>();
    }

    #region PROPERTIES

    public SubiektNexoDoDpdUstawienia Ustawienia
    {
      get { return _ustawienia; }
      set
      {
        // Assigning the same object again returns early, which avoids raising change notifications
        // for nothing.
        if (object.Equals(_ustawienia, value))
        {
          return;
        }

        _ustawienia = value;

        // The command properties are notified too, so any binding to them reads the getters again
        // after the settings object is swapped.
        OnPropertyChanged(() => this.UstawieniaReferencja1);
        OnPropertyChanged(() => this.UstawieniaReferencja2);
        OnPropertyChanged(() => this.UstawieniaReferencja3);
        OnPropertyChanged(() => this.UstawieniaOpisu);
        OnPropertyChanged(() => this.UstawieniaUbezpieczenia);
        OnPropertyChanged(() => this.UstawieniaWagi);
        OnPropertyChanged(() => this.UstawieniaWymiarow);

        OnPropertyChanged(() => this.Ustawienia);
      }
    }

    public ObservableCollection<OdbiorWlasny> DostepneOdbioryWlasne
    {
      get { return _dostepneOdbioryWlasne; }
      set
      {
        if (object.Equals(_dostepneOdbioryWlasne, value))
        {
          return;
        }

        _dostepneOdbioryWlasne = value;
        OnPropertyChanged(() => this.DostepneOdbioryWlasne);
      }
    }

    #endregion PROPERTIES

    #region COMMANDS

    public ICommand UstawieniaReferencja1
    {
      // Every read builds a new `RelayCommand`. `CanExecute` always returns true, so the command
      // is always enabled.
      get { return new RelayCommand(UstawieniaReferencja1Execute, CanUstawieniaReferencja1Execute); }
    }

    public bool CanUstawieniaReferencja1Execute()
    {
      return true;
    }

    public void UstawieniaReferencja1Execute()
    {
      // The value returned by `KonfigurujOpis` replaces `Referencja1` on the current settings
      // object. No change notification is raised here. The same pattern is repeated for the other
      // commands below.
      this.Ustawienia.Referencja1 = KonfigurujOpis(this.Ustawienia.Referencja1);
    }

    public ICommand UstawieniaReferencja2
    {
      get { return new RelayCommand(UstawieniaReferencja2Execute, CanUstawieniaReferencja2Execute); }
    }

    public bool CanUstawieniaReferencja2Execute()
    {
      return true;
    }

    public void UstawieniaReferencja2Execute()
    {
      this.Ustawienia.Referencja2 = KonfigurujOpis(this.Ustawienia.Referencja2);
    }

    public ICommand UstawieniaReferencja3
    {
      get { return new RelayCommand(UstawieniaReferencja3Execute, CanUstawieniaReferencja3Execute); }
    }

    public bool CanUstawieniaReferencja3Execute()
    {
      return true;
    }

    public void UstawieniaReferencja3Execute()
    {
      this.Ustawienia.Referencja3 = KonfigurujOpis(this.Ustawienia.Referencja3);
    }

    public ICommand UstawieniaOpisu
    {
      get { return new RelayCommand(UstawieniaOpisuExecute, CanUstawieniaOpisuExecute); }
    }

    public bool CanUstawieniaOpisuExecute()
    {
      return true;
    }

    public void UstawieniaOpisuExecute()
    {
      this.Ustawienia.Opis = KonfigurujOpis(this.Ustawienia.Opis);
    }

    public ICommand UstawieniaUbezpieczenia
    {
      get { return new RelayCommand(UstawieniaUbezpieczeniaExecute, CanUstawieniaUbezpieczeniaExecute); }
    }

    public bool CanUstawieniaUbezpieczeniaExecute()
    {
      return true;
    }

    public void UstawieniaUbezpieczeniaExecute()
    {
      // Insurance uses its own configure method, `KonfigurujUbezpieczenie`, not the description
      // one.
      this.Ustawienia.Ubezpieczenie = KonfigurujUbezpieczenie(this.Ustawienia.Ubezpieczenie);
    }

    public ICommand UstawieniaWagi
    {
      get { return new RelayCommand(UstawieniaWagiExecute, CanUstawieniaWagiExecute); }
    }

    public bool CanUstawieniaWagiExecute()
    {
      return true;
    }

    public void UstawieniaWagiExecute()
    {
      this.Ustawienia.Waga = KonfigurujWage(this.Ustawienia.Waga);
    }

    public ICommand UstawieniaWymiarow
    {
      get { return new RelayCommand(UstawieniaWymiarowExecute, CanUstawieniaWymiarowExecute); }
    }

    public bool CanUstawieniaWymiarowExecute()
    {
      return true;
    }

    public void UstawieniaWymiarowExecute()
    {
      // Dimensions are edited as one `Wymiary` entry, which `SubiektNexoDoDpd.GetPodpaczki` later
      // turns into three parcel dimensions.
      this.Ustawienia.Wymiary = KonfigurujWymiary(this.Ustawienia.Wymiary);
    }

    #endregion COMMANDS

    /// <summary>
    /// `Wartosc` must be set before `AktualizujUstawienia` so that the stored record carries the
    /// new XML, which the constructor decodes next time. It always returns true, so saving is never
    /// blocked here.
    /// </summary>
    public override bool PrzedZapisem()
    {
      this.UstawienieBase.Wartosc = DorvaTor.ModelSTD.UTILS.SerializacjaXml.SerializeObjectToString(this.Ustawienia);
      _bazaUstawien.AktualizujUstawienia(this.UstawienieBase, this._idUzytkownika);
      return true;
    }
  }
}
