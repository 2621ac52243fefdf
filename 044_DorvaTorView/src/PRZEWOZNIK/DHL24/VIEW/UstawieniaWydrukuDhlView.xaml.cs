/*
 * Window that builds its own UstawieniaWydrukuDhlViewModel after the XAML, so callers pass no view
 * model.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.DHL24.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.DHL24.VIEW
{
    public partial class UstawieniaWydrukuDhlView : DXWindow
    {
        public UstawieniaWydrukuDhlView()
        {
            InitializeComponent();
            DataContext = new UstawieniaWydrukuDhlViewModel();
        }
    }
}
