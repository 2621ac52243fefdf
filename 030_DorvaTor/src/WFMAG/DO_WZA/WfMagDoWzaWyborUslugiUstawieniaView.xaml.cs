namespace DorvaTor.WFMAG.DO_WZA
{
    /// <summary>
    /// The view of WfMagDoWzaWyborUslugiUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WfMagDoWzaWyborUslugiUstawieniaView : System.Windows.Controls.UserControl
    {
        public WfMagDoWzaWyborUslugiUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
