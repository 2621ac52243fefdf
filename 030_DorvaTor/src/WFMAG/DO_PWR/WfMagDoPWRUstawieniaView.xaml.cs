namespace DorvaTor.WFMAG.DO_PWR
{
    /// <summary>
    /// The settings window of WfMagDoPWRUstawieniaViewModel.
    /// </summary>
    public partial class WfMagDoPWRUstawieniaView : DevExpress.Xpf.Core.DXWindow
    {
        public WfMagDoPWRUstawieniaView()
        {
            InitializeComponent();
            DataContext = new WfMagDoPWRUstawieniaViewModel();
        }
    }
}
