/*
 * Builds the window's controls from its markup and sets the given view model as DataContext, so
 * the window's bindings resolve against it.
 */
namespace DorvaTor.WFMAG.VIEW
{
    /// <summary>
    /// The settings window of UstawieniaPoEksporcieWfMagViewModel.
    /// </summary>
    public partial class UstawieniaPoEksporcieWfMagView : DevExpress.Xpf.Core.DXWindow
    {
        public UstawieniaPoEksporcieWfMagView(UstawieniaPoEksporcieWfMagViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
