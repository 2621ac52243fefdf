namespace DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEWMODEL
{
    /// <summary>
    /// The view of UstawieniaWydrukuInPostShipXViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class UstawieniaWydrukuInPostShipXView : System.Windows.Controls.UserControl
    {
        public UstawieniaWydrukuInPostShipXView()
        {
            InitializeComponent();
        }
    }
}
