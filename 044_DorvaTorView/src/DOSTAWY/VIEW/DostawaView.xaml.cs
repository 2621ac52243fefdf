using System.Windows;
using DorvaTor.View.DOSTAWY.VIEWMODEL;

namespace DorvaTor.View.DOSTAWY.VIEW
{
  /// <summary>
  /// Logika interakcji dla klasy DostawaView.xaml
  /// </summary>
  public partial class DostawaView
  {
    #region Constructors

    /// <summary>
    /// Window with an empty container grid, bound to the supplied view model.
    /// </summary>
    public DostawaView(DostawaViewModel vm)
    {
      InitializeComponent();
      DataContext = vm;
    }
    #endregion
  }
}
