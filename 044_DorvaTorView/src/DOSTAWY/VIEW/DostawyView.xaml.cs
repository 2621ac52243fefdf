/*
 * Code-behind for the deliveries grid, bound to a DostawyViewModel. It restores the grid's column
 * layout from dgDostawy.xml in the settings folder when that file exists and writes the layout
 * back when the save-layout button is clicked. It also passes every current-column change to
 * GridControllHelpers.ZaznaczalnyCheckbox.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.DOSTAWY.VIEWMODEL;

namespace DorvaTor.View.DOSTAWY.VIEW
{
  /// <summary>
  /// Logika interakcji dla klasy DostawyView.xaml
  /// </summary>
  public partial class DostawyView
  {
    #region Constructors

    /// <summary>
    /// This file name differs from the import view's, so the two grids keep separate saved layouts.
    /// </summary>
    private const string LAYOUT = "dgDostawy.xml";
    public DostawyView(DostawyViewModel vm)
    {
      InitializeComponent();
      DataContext = vm;
      var sciezka_layout = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
      if (File.Exists(sciezka_layout))
      {
        dgDostawy.RestoreLayoutFromXml(sciezka_layout);
      }
    }
    #endregion

    private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
    {
      dgDostawy.SaveLayoutToXml(Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT));
    }

        private void DgDostawy_OnCurrentColumnChanged(object sender, DevExpress.Xpf.Grid.CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgDostawyTableView, e);
        }
    }
}
