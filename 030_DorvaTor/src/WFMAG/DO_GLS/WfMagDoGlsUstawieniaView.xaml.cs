namespace DorvaTor.WFMAG.DO_GLS
{
    /// <summary>
    /// The settings window of WfMagDoGlsUstawieniaViewModel.
    /// </summary>
    public partial class WfMagDoGlsUstawieniaView : DevExpress.Xpf.Core.DXWindow
    {
        public WfMagDoGlsUstawieniaView()
        {
            InitializeComponent();
            DataContext = new WfMagDoGlsUstawieniaViewModel();
        }
    }
}
