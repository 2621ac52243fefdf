namespace DorvaTor.View.ALLEGRO.DO_LISTU.INPOST
{
    /// <summary>
    /// The view of AllegroDoAllegroPaczkomatyInPostUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class AllegroDoAllegroPaczkomatyInPostUstawieniaView : System.Windows.Controls.UserControl
    {
        public AllegroDoAllegroPaczkomatyInPostUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
