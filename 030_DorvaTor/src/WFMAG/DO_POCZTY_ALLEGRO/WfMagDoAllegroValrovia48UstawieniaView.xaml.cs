namespace DorvaTor.WFMAG.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// The view of WfMagDoAllegroValrovia48UstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WfMagDoAllegroValrovia48UstawieniaView : System.Windows.Controls.UserControl
    {
        public WfMagDoAllegroValrovia48UstawieniaView()
        {
            InitializeComponent();
        }
    }
}
