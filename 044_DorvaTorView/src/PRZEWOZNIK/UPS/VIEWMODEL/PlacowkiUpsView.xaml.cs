namespace DorvaTor.View.PRZEWOZNIK.UPS.VIEWMODEL
{
    /// <summary>
    /// The view of PlacowkiUpsViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class PlacowkiUpsView : System.Windows.Controls.UserControl
    {
        public PlacowkiUpsView()
        {
            InitializeComponent();
        }
    }
}
