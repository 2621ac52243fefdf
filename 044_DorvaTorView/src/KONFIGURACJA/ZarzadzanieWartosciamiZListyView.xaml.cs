/*
 * Code-behind for the list-values view; it only loads its XAML through InitializeComponent.
 */
using System.Windows.Controls;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.KONFIGURACJA
{
    public partial class ZarzadzanieWartosciamiZListyView : UserControl
    {
        public ZarzadzanieWartosciamiZListyView()
        {
            InitializeComponent();
        }
    }
}
