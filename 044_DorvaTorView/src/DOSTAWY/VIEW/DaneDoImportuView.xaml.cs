/*
 * Shows the delivery import grid bound to a DaneDoImportuViewModel. The grid's column layout is
 * kept as an XML file in the application's settings folder: it is restored once at construction
 * and saved when the save-layout button is clicked.
 */
using System.IO;
using System.Windows;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.DOSTAWY.VIEWMODEL;

namespace DorvaTor.View.DOSTAWY.VIEW
{
  /// <summary>
  /// Logika interakcji dla klasy DaneDoImportuView.xaml
  /// </summary>
  public partial class DaneDoImportuView
  {
    #region Constructors

    private const string LAYOUT = "dgDostawyImport.xml";
    public DaneDoImportuView(DaneDoImportuViewModel vm)
    {
      InitializeComponent();
      DataContext = vm;
      var sciezka_layout = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
      // Until the first save there is no file, so the grid keeps the layout defined in XAML.
      if (File.Exists(sciezka_layout))
      {
        dgDostawyImport.RestoreLayoutFromXml(sciezka_layout);
      }
    }

    #endregion

    private void bZapiszLayout_Click(object sender, RoutedEventArgs e)
    {
      dgDostawyImport.SaveLayoutToXml(Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT));
    }
  }
}
