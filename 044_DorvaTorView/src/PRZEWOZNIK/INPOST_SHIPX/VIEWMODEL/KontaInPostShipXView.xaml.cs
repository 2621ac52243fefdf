namespace DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEWMODEL
{
    /// <summary>
    /// The view of KontaInPostShipXViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class KontaInPostShipXView : System.Windows.Controls.UserControl
    {
        public KontaInPostShipXView()
        {
            InitializeComponent();
        }
    }
}
