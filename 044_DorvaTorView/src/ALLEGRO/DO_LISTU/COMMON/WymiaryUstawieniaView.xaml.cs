namespace DorvaTor.View.ALLEGRO.DO_LISTU.COMMON
{
    /// <summary>
    /// The view of WymiaryUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WymiaryUstawieniaView : System.Windows.Controls.UserControl
    {
        public WymiaryUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
