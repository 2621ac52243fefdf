namespace DorvaTor.SELLO.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// The view of SelloDoAllegroValrovia48UstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SelloDoAllegroValrovia48UstawieniaView : System.Windows.Controls.UserControl
    {
        public SelloDoAllegroValrovia48UstawieniaView()
        {
            InitializeComponent();
        }
    }
}
