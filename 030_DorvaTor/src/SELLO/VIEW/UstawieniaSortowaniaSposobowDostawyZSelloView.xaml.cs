namespace DorvaTor.SELLO.VIEW
{
    /// <summary>
    /// The view of UstawieniaSortowaniaSposobowDostawyZSelloViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class UstawieniaSortowaniaSposobowDostawyZSelloView : System.Windows.Controls.UserControl
    {
        public UstawieniaSortowaniaSposobowDostawyZSelloView()
        {
            InitializeComponent();
        }
    }
}
