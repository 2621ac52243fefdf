/*
 * Window whose constructor loads the XAML first, then sets the passed view model as DataContext
 * for its bindings.
 */
namespace DorvaTor.WFMAG.DO_DPD
{
    /// <summary>
    /// The settings window of WfMagDoDpdUstawieniaViewModel.
    /// </summary>
    public partial class WfMagDoDpdUstawieniaView : DevExpress.Xpf.Core.DXWindow
    {
        public WfMagDoDpdUstawieniaView(WfMagDoDpdUstawieniaViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
