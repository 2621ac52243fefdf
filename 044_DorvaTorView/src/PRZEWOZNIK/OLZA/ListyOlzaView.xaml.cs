/*
 * Code-behind for the Olza label grid. It sets the supplied view model as DataContext, restores
 * the saved grid layout and saves the layout when the button is clicked. Column changes and
 * unbound column data are passed to GridControllHelpers.
 */
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.OLZA
{
   /// <summary>
   /// Logika interakcji dla klasy ListyOlzaView.xaml
   /// </summary>
   public partial class ListyOlzaView : UserControl
   {

      /// <summary>
      /// Restore and save use this one name, so a saved layout is the one loaded next time.
      /// </summary>
      private const string LAYOUT = "dgOlzaListy.xml";
      
      public ListyOlzaView(ListyOlzaViewModel vm)
      {
         InitializeComponent();

         this.DataContext = vm;

         // Has to follow InitializeComponent, which creates DgOlzaListy.
         GridControllHelpers.RestoreLayout(DgOlzaListy, LAYOUT);
      }

      private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
      {
         GridControllHelpers.SaveLayout(DgOlzaListy, LAYOUT);
      }

      private void DgOlzaListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
      {
         GridControllHelpers.ZaznaczalnyCheckbox(DgOlzaListyTableView, e);
      }

      private void DgOlzaListy_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
      {
         GridControllHelpers.OdswiezLiczbePorzadkowa(DgOlzaListy, e);
      }
   }
}
