namespace DorvaTor.View.ALLEGRO.DO_LISTU.INPOST
{
    /// <summary>
    /// The view of AllegroDoAllegroMiniKurierInPostUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class AllegroDoAllegroMiniKurierInPostUstawieniaView : System.Windows.Controls.UserControl
    {
        public AllegroDoAllegroMiniKurierInPostUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
