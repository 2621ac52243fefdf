/*
 * Displays a list of source-record states in WyswietloneStany. It has no commands, and its
 * PrzedZapisem always allows saving.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.View.HISTORIA.VIEWMODEL
{
  public class StanyListuViewModel : UstawieniaViewModelBase
  {
    #region  Private/Public Fields

    private ObservableCollection<StanRekorduZrodla> _wyswietloneStany;

    #endregion

    #region Constructors

    /// <summary>
    /// Without arguments the view starts with an empty collection rather than null.
    /// </summary>
    public StanyListuViewModel()
    {
      Inicjalizacja();
    }

    public StanyListuViewModel(List<StanRekorduZrodla> stany)
    {
      Inicjalizacja();
      // Replaces the empty collection made by Inicjalizacja, so OnPropertyChanged is called a
      // second time.
      WyswietloneStany = stany.ToObservableCollection();
    }

    #endregion
    private void Inicjalizacja()
    {
      WyswietloneStany = new ObservableCollection<StanRekorduZrodla>();
    }
    #region Public Properties
    

    public ObservableCollection<StanRekorduZrodla> WyswietloneStany
    {
      get { return _wyswietloneStany; }
      set
      {
        // Reference comparison, so reassigning the same instance is ignored.
        if (Equals(_wyswietloneStany,value))
          return;
        _wyswietloneStany = value;
        OnPropertyChanged();
      }
    }

    #endregion

    #region Command Handlers
    #endregion

    #region Public Override Methods

    public override bool PrzedZapisem()
    {
      return true;
    }

    #endregion
  }
}
