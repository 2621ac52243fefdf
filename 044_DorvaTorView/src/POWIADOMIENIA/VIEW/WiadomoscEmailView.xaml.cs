/*
 * Window showing the WiadomoscEmailViewModel passed in; the XAML is built first, then bound
 * through DataContext.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.POWIADOMIENIA.VIEWMODEL;

namespace DorvaTor.View.POWIADOMIENIA.VIEW
{
    public partial class WiadomoscEmailView : DXWindow
    {
        public WiadomoscEmailView(WiadomoscEmailViewModel vm)
        {
            InitializeComponent();

            DataContext = vm;
        }
    }
}
