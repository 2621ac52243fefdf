namespace DorvaTor.WFMAG.VIEW
{
    /// <summary>
    /// The view of UstawieniaPrzenoszeniaStatusowWfMagViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class UstawieniaPrzenoszeniaStatusowWfMagView : System.Windows.Controls.UserControl
    {
        public UstawieniaPrzenoszeniaStatusowWfMagView()
        {
            InitializeComponent();
        }
    }
}
