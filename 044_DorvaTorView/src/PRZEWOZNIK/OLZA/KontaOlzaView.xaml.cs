using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.OLZA
{
   /// <summary>
   /// Logika interakcji dla klasy KontaOlzaView.xaml
   /// </summary>
   public partial class KontaOlzaView : UserControl
   {
      public KontaOlzaView()
      {
         // All bindings are defined in XAML and DataContext is set by the creator.
         InitializeComponent();
      }
   }
}
