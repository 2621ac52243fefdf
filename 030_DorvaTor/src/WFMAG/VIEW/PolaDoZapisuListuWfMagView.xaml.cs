namespace DorvaTor.WFMAG.VIEW
{
    /// <summary>
    /// The view of PolaDoZapisuListuWfMagViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class PolaDoZapisuListuWfMagView : System.Windows.Controls.UserControl
    {
        public PolaDoZapisuListuWfMagView()
        {
            InitializeComponent();
        }
    }
}
