namespace DorvaTor.WFMAG.VIEW
{
    /// <summary>
    /// The view of UstawieniaPolDodatkowychWfMagViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class UstawieniaPolDodatkowychWfMagView : System.Windows.Controls.UserControl
    {
        public UstawieniaPolDodatkowychWfMagView()
        {
            InitializeComponent();
        }
    }
}
