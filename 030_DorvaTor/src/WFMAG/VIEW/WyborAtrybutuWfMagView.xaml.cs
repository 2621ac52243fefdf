namespace DorvaTor.WFMAG.VIEW
{
    /// <summary>
    /// The view of WyborAtrybutuWfMagViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WyborAtrybutuWfMagView : System.Windows.Controls.UserControl
    {
        public WyborAtrybutuWfMagView()
        {
            InitializeComponent();
        }
    }
}
