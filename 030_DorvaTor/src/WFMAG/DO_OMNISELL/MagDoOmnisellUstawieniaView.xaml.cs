namespace DorvaTor.WFMAG.DO_OMNISELL
{
    /// <summary>
    /// The settings window of MagDoOmnisellUstawieniaViewModel.
    /// </summary>
    public partial class MagDoOmnisellUstawieniaView : DevExpress.Xpf.Core.DXWindow
    {
        public MagDoOmnisellUstawieniaView()
        {
            InitializeComponent();
            // Each window creates its own view model; none is passed in by the caller.
            DataContext = new MagDoOmnisellUstawieniaViewModel();
        }
    }
}
