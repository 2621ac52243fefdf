namespace DorvaTor.View.ALLEGRO.DO_LISTU.COMMON
{
    /// <summary>
    /// The view of OpisUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class OpisUstawieniaView : System.Windows.Controls.UserControl
    {
        public OpisUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
