/*
 * Window whose constructor loads its XAML and then creates its own
 * SelloDoOmnisellUstawieniaViewModel as DataContext, so the bindings work against a view model the
 * window itself owns.
 */
namespace DorvaTor.SELLO.DO_OMNISELL
{
    /// <summary>
    /// The settings window of SelloDoOmnisellUstawieniaViewModel.
    /// </summary>
    public partial class SelloDoOmnisellUstawieniaView : DevExpress.Xpf.Core.DXWindow
    {
        public SelloDoOmnisellUstawieniaView()
        {
            InitializeComponent();
            DataContext = new SelloDoOmnisellUstawieniaViewModel();
        }
    }
}
