namespace DorvaTor.View.ALLEGRO.DO_LISTU.COMMON
{
    /// <summary>
    /// The view of WagaUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WagaUstawieniaView : System.Windows.Controls.UserControl
    {
        public WagaUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
