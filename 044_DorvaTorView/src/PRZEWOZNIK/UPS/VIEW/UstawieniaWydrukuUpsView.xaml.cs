/*
 * Window for UPS label print settings that creates its own view model without arguments and binds
 * it as its data context.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.UPS.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.UPS.VIEW
{
    public partial class UstawieniaWydrukuUpsView : DXWindow
    {
        public UstawieniaWydrukuUpsView()
        {
            InitializeComponent();
            this.DataContext = new UstawieniaWydrukuUpsViewModel();
        }
    }
}
