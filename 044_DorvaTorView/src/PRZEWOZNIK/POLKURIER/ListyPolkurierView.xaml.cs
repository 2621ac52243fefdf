/*
 * Shows a DevExpress grid bound to the supplied ListyPolkurierViewModel. The constructor restores
 * the grid layout from a fixed file name, and a button saves the layout back under that name. When
 * the current column changes, the event is passed to a helper together with the table view.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.PRZEWOZNIK.POLKURIER {
   /// <summary>
   /// Logika interakcji dla klasy ListyPolkurierView.xaml
   /// </summary>
   public partial class ListyPolkurierView : UserControl {
      private const string LAYOUT = "dgPolkurierListy.xml";

      public ListyPolkurierView(ListyPolkurierViewModel vm) {
         InitializeComponent();
         DataContext = vm;
         GridControllHelpers.RestoreLayout(DgPolkurierListy, LAYOUT);
      }

      private void BZapiszLayout_OnClick(object sender, RoutedEventArgs routedEventArgs) {
         GridControllHelpers.SaveLayout(DgPolkurierListy, LAYOUT);
      }

      private void DgPolkurierListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e) {
         GridControllHelpers.ZaznaczalnyCheckbox(DgPolkurierListyTableView, e);
      }
   }
}
