/*
 * Window over the given StawkaPodatkuViewModel, which becomes its data context once
 * InitializeComponent has built the XAML.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.SLOWNIKI.VIEWMODEL;

namespace DorvaTor.View.SLOWNIKI.VIEW
{
    public partial class StawkaPodatkuView : DXWindow
    {
        public StawkaPodatkuView(StawkaPodatkuViewModel vm)
        {
            InitializeComponent();

            DataContext = vm;
        }
    }
}
