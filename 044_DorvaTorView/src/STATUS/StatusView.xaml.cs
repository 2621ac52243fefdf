/*
 * Shows a DevExpress window whose bindings read from the status view model passed to the
 * constructor.
 */
using DorvaTor.View.STATUS;

namespace DorvaTor.View.STATUS
{
    public partial class StatusView : DevExpress.Xpf.Core.DXWindow
    {
        public StatusView(StatusViewModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;
        }
    }
}
