namespace DorvaTor.SELLO.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// The view of SelloDoAllegroPoleconyUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SelloDoAllegroPoleconyUstawieniaView : System.Windows.Controls.UserControl
    {
        public SelloDoAllegroPoleconyUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
