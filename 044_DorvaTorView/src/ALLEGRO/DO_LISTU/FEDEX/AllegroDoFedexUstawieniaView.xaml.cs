namespace DorvaTor.View.ALLEGRO.DO_LISTU.FEDEX
{
    /// <summary>
    /// The view of AllegroDoFedexUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class AllegroDoFedexUstawieniaView : System.Windows.Controls.UserControl
    {
        public AllegroDoFedexUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
