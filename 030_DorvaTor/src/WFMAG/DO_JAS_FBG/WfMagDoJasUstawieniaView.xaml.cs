namespace DorvaTor.WFMAG.DO_JAS_FBG
{
    /// <summary>
    /// The view of WfMagDoJasUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WfMagDoJasUstawieniaView : System.Windows.Controls.UserControl
    {
        public WfMagDoJasUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
