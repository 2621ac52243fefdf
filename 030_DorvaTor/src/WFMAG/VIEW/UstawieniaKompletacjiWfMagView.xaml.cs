namespace DorvaTor.WFMAG.VIEW
{
    /// <summary>
    /// The view of UstawieniaKompletacjiWfMagViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class UstawieniaKompletacjiWfMagView : System.Windows.Controls.UserControl
    {
        public UstawieniaKompletacjiWfMagView()
        {
            InitializeComponent();
        }
    }
}
