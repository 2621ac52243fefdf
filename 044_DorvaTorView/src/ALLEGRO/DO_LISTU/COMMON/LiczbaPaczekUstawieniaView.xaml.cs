namespace DorvaTor.View.ALLEGRO.DO_LISTU.COMMON
{
    /// <summary>
    /// The view of LiczbaPaczekUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class LiczbaPaczekUstawieniaView : System.Windows.Controls.UserControl
    {
        public LiczbaPaczekUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
