namespace DorvaTor.View.ALLEGRO.DO_LISTU.INPOST
{
    /// <summary>
    /// The view of AllegroDoKurierInPostUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class AllegroDoKurierInPostUstawieniaView : System.Windows.Controls.UserControl
    {
        public AllegroDoKurierInPostUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
