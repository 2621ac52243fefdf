namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    /// <summary>
    /// The view of OpisSelloUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class OpisSelloUstawieniaView : System.Windows.Controls.UserControl
    {
        public OpisSelloUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
