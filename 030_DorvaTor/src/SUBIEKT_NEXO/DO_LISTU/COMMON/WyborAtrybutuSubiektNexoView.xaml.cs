namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    /// <summary>
    /// The view of WyborAtrybutuSubiektNexoViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WyborAtrybutuSubiektNexoView : System.Windows.Controls.UserControl
    {
        public WyborAtrybutuSubiektNexoView()
        {
            InitializeComponent();
        }
    }
}
