/*
 * A DevExpress window that loads its XAML, then builds its own UstawieniaWydrukuGlsCzViewModel and
 * binds to it.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.GLSCZ.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.GLSCZ.VIEW
{
    public partial class UstawieniaWydrukuGlsCzView : DXWindow
    {
        public UstawieniaWydrukuGlsCzView()
        {
            InitializeComponent();
            DataContext = new UstawieniaWydrukuGlsCzViewModel();
        }
    }
}
