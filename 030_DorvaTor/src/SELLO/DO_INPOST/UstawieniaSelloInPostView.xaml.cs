/*
 * Shows a settings window whose data context is a new UstawieniaSelloInPostViewModel, created
 * separately for each window instance.
 */
namespace DorvaTor.SELLO.DO_INPOST
{
    /// <summary>
    /// The settings window of UstawieniaSelloInPostViewModel.
    /// </summary>
    public partial class UstawieniaSelloInPostView : DevExpress.Xpf.Core.DXWindow
    {
        public UstawieniaSelloInPostView()
        {
            InitializeComponent();
            DataContext = new UstawieniaSelloInPostViewModel();
        }
    }
}
