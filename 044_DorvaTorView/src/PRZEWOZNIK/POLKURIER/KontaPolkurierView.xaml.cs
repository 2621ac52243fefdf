using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.POLKURIER {
   /// <summary>
   /// Logika interakcji dla klasy KontaPolkurierView.xaml
   /// </summary>
   public partial class KontaPolkurierView : UserControl {
      public KontaPolkurierView() {
         InitializeComponent();
      }
   }
}
