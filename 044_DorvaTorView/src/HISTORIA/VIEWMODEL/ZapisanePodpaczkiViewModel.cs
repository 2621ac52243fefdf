/*
 * Read-only list of saved history sub-packages. The constructor turns the given list into an
 * observable collection for binding, there are no commands, and PrzedZapisem always allows saving.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.View.HISTORIA.VIEWMODEL
{
  public class ZapisanePodpaczkiViewModel : UstawieniaViewModelBase
  {
    #region  Private/Public Fields

    private ObservableCollection<PodpaczkaHistorii> _wyswietlonePodpaczki;

    #endregion

    #region Constructors

    public ZapisanePodpaczkiViewModel(List<PodpaczkaHistorii> podpaczki)
    {
      WyswietlonePodpaczki = podpaczki.ToObservableCollection();
    }

    #endregion

    #region Public Properties

    public ObservableCollection<PodpaczkaHistorii> WyswietlonePodpaczki
    {
      get { return _wyswietlonePodpaczki; }
      set
      {
        // Assigning the same collection instance raises no notification; a different instance
        // notifies bindings.
        if (Equals(_wyswietlonePodpaczki, value))
          return;
        _wyswietlonePodpaczki = value;
        OnPropertyChanged();
      }
    }

    #endregion

    #region Command Handlers
    #endregion

    #region Public Override Methods

    /// <summary>
    /// Nothing is checked before saving; the result is always true.
    /// </summary>
    public override bool PrzedZapisem()
    {
      return true;
    }

    #endregion
  }
}
