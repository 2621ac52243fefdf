namespace DorvaTor.SELLO.DO_GLS
{
    /// <summary>
    /// The settings window of SelloDoGlsUstawieniaViewModel.
    /// </summary>
    public partial class SelloDoGlsUstawieniaView : DevExpress.Xpf.Core.DXWindow
    {
        public SelloDoGlsUstawieniaView()
        {
            InitializeComponent();
            DataContext = new SelloDoGlsUstawieniaViewModel();
        }
    }
}
