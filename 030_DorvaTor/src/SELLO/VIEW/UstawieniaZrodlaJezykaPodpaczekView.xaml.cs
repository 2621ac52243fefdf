namespace DorvaTor.SELLO.VIEW
{
    /// <summary>
    /// The view of UstawieniaZrodlaJezykaPodpaczekViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class UstawieniaZrodlaJezykaPodpaczekView : System.Windows.Controls.UserControl
    {
        public UstawieniaZrodlaJezykaPodpaczekView()
        {
            InitializeComponent();
        }
    }
}
