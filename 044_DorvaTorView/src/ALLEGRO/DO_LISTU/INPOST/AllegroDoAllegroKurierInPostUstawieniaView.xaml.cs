namespace DorvaTor.View.ALLEGRO.DO_LISTU.INPOST
{
    /// <summary>
    /// The view of AllegroDoAllegroKurierInPostUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class AllegroDoAllegroKurierInPostUstawieniaView : System.Windows.Controls.UserControl
    {
        public AllegroDoAllegroKurierInPostUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
