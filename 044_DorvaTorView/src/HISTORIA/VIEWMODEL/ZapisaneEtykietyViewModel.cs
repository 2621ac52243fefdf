/*
 * Lists saved labels and lets the user export the selected label's bytes to a file or delete it.
 * File and message dialogs come in through ISaveFileDialog and IMessageBoxService, and deletion
 * goes through IHistoriaUsunZapisanaEtykiete. A successful delete also removes the label from
 * WyswietloneEtykiety. Both commands need a selected label, so WybranaEtykieta's setter re-raises
 * them.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.View.HISTORIA.VIEWMODEL
{
  public class ZapisaneEtykietyViewModel : UstawieniaViewModelBase
  {
    #region  Private/Public Fields

    private readonly IHistoriaUsunZapisanaEtykiete _usuwanie;
    private readonly ISaveFileDialog _oknoZapisywania;
    private readonly IMessageBoxService _messageService;
    private ZapisanaEtykieta _wybranaEtykieta;
    private ObservableCollection<ZapisanaEtykieta> _wyswietloneEtykiety;

    #endregion

    #region Constructors

    public ZapisaneEtykietyViewModel(List<ZapisanaEtykieta> etykiety, IHistoriaUsunZapisanaEtykiete usuwanie, ISaveFileDialog oknoZapisywania, IMessageBoxService messageService)
    {
      WyswietloneEtykiety = etykiety.ToObservableCollection();
      _usuwanie = usuwanie;
      _oknoZapisywania = oknoZapisywania;
      _messageService = messageService;
    }

    #endregion

    #region Public Properties

    public ZapisanaEtykieta WybranaEtykieta
    {
      get { return _wybranaEtykieta; }
      set
      {
        if (Equals(_wybranaEtykieta, value))
          return;
        _wybranaEtykieta = value;
        // Command properties build a new RelayCommand on each get, so raising their names makes
        // bindings re-read them and re-check CanExecute against the new selection.
        OnPropertyChanged(nameof(ZapiszEtykiete));
        OnPropertyChanged(nameof(UsunEtykiete));
        OnPropertyChanged();
      }
    }

    public ObservableCollection<ZapisanaEtykieta> WyswietloneEtykiety
    {
      get { return _wyswietloneEtykiety; }
      set
      {
        if (Equals(_wyswietloneEtykiety, value))
          return;
        _wyswietloneEtykiety = value;
        OnPropertyChanged(nameof(UsunEtykiete));
        OnPropertyChanged();
      }
    }

    #endregion

    #region Command Handlers

    public ICommand ZapiszEtykiete => new RelayCommand(ZapiszEtykieteExecute, CanZapiszEtykieteExecute);

    public bool CanZapiszEtykieteExecute() => WybranaEtykieta != null;

    public void ZapiszEtykieteExecute()
    {
      // The suggested file name is the name, a dot, then the extension: Nazwa "A" with Rozszezenie
      // "txt" gives "A.txt". The user may change it in the dialog.
      _oknoZapisywania.FileName = WybranaEtykieta.Nazwa + "." + WybranaEtykieta.Rozszezenie;
      if (DialogResult.OK == _oknoZapisywania.ShowDialog())
      {
        // Bytes are written only when the dialog returns OK, to the name it returns.
        // File.WriteAllBytes replaces any existing file of that name.
        File.WriteAllBytes(_oknoZapisywania.FileName, WybranaEtykieta.Zawartosc);
      }
    }

    public ICommand UsunEtykiete => new RelayCommand(UsunEtykieteExecute, CanUsunEtykieteExecute);

    public bool CanUsunEtykieteExecute() => WybranaEtykieta != null;

    public void UsunEtykieteExecute()
    {
      // The permission check runs before the user is asked to confirm.
      KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.HistoriaUsuwanieEtykiety);
      var wynik = _messageService.Show("Czy na pewno usunąć zapisaną etykietę?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question);
      if (wynik == MessageBoxResult.Yes)
      {
        // The label is deleted by id on behalf of the logged-in user. The list changes only when
        // the service reports success, so a failed delete leaves the label on screen.
        var Usunieto = _usuwanie.UsunZapisanaEtykiete(WybranaEtykieta.Id, AdminPrefs.Instance.GetIdZalogowanego());
        if (Usunieto)
        {
         WyswietloneEtykiety.Remove(WybranaEtykieta);
        }
      }
    }

    #endregion

    #region Public Override Methods

    public override bool PrzedZapisem()
    {
      return true;
    }

    #endregion
  }
}
