namespace DorvaTor.WFMAG.DO_POCZTY
{
    /// <summary>
    /// The view of WfMagDoValroviaKurier2021UstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WfMagDoValroviaKurier2021UstawieniaView : System.Windows.Controls.UserControl
    {
        public WfMagDoValroviaKurier2021UstawieniaView()
        {
            InitializeComponent();
        }
    }
}
