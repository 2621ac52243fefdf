namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// The view of WyborAtrybutuSubiektGtViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WyborAtrybutuSubiektGtView : System.Windows.Controls.UserControl
    {
        public WyborAtrybutuSubiektGtView()
        {
            InitializeComponent();
        }
    }
}
