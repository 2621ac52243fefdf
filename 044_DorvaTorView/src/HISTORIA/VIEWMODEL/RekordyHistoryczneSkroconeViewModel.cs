/*
 * Holds shortened history records for display, plus a separate collection for the records the user
 * picks when selection is enabled. PrzedZapisem lets a save go ahead only if selection is enabled
 * and at least one record has been picked.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.View.HISTORIA.VIEWMODEL
{
  public class RekordyHistoryczneSkroconeViewModel : UstawieniaViewModelBase
  {
    #region  Private/Public Fields

    private bool _czyMozliwyWybor;
    private ObservableCollection<RekordHistoriiSkrocony> _wyswietloneRekordy;
    private ObservableCollection<RekordHistoriiSkrocony> _wybraneRekordy;

    #endregion

    #region Constructors

    public RekordyHistoryczneSkroconeViewModel(List<RekordHistoriiSkrocony> rekordy, bool CzyWybor)
    {
      CzyMozliwyWybor = CzyWybor;
      WyswietloneRekordy = rekordy.ToObservableCollection();
      // This list starts empty, so PrzedZapisem returns false until records are added to it.
      WybraneRekordy = new ObservableCollection<RekordHistoriiSkrocony>();
    }

    #endregion

    #region Public Properties

    public bool CzyMozliwyWybor
    {
      get { return _czyMozliwyWybor; }
      set
      {
        if (_czyMozliwyWybor == value)
          return;
        _czyMozliwyWybor = value;
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// The setters compare references, so assigning the same collection instance raises no
    /// notification.
    /// </summary>
    public ObservableCollection<RekordHistoriiSkrocony> WyswietloneRekordy
    {
      get { return _wyswietloneRekordy; }
      set
      {
        if (Equals(_wyswietloneRekordy, value))
          return;
        _wyswietloneRekordy = value;
        OnPropertyChanged();
      }
    }

    public ObservableCollection<RekordHistoriiSkrocony> WybraneRekordy
    {
      get { return _wybraneRekordy; }
      set
      {
        if (Equals(_wybraneRekordy, value))
          return;
        _wybraneRekordy = value;
        OnPropertyChanged();
      }
    }

    #endregion

    #region Command Handlers
    #endregion

    #region Public Override Methods

    public override bool PrzedZapisem()
    {
      // For example, CzyWybor false with three picked records gives false, true with none picked
      // gives false, and true with one picked gives true.
      return CzyMozliwyWybor && WybraneRekordy.Any();
    }

    #endregion
  }
}
