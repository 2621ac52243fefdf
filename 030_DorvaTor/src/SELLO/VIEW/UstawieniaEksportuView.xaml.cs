/*
 * Window that loads its XAML through InitializeComponent and then uses the view model it is given
 * as its DataContext.
 */
using DevExpress.Xpf.Core;

namespace DorvaTor.SELLO.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy UstawieniaEksportuView.xaml
    /// </summary>
    public partial class UstawieniaEksportuView : DXWindow
    {
        public UstawieniaEksportuView(UstawieniaEksportuViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
