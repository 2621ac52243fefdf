namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    /// <summary>
    /// The view of WagaSelloUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WagaSelloUstawieniaView : System.Windows.Controls.UserControl
    {
        public WagaSelloUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
