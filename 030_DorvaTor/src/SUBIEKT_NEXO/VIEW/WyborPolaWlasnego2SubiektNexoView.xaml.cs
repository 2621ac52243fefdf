namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    /// <summary>
    /// The view of WyborPolaWlasnego2SubiektNexoViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WyborPolaWlasnego2SubiektNexoView : System.Windows.Controls.UserControl
    {
        public WyborPolaWlasnego2SubiektNexoView()
        {
            InitializeComponent();
        }
    }
}
