namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// The view of UstawieniaPrzenoszeniaStatusowSubiektGtViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class UstawieniaPrzenoszeniaStatusowSubiektGtView : System.Windows.Controls.UserControl
    {
        public UstawieniaPrzenoszeniaStatusowSubiektGtView()
        {
            InitializeComponent();
        }
    }
}
