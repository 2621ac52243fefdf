/*
 * Window whose constructor loads its XAML layout and then gives itself a new
 * UstawieniaSelloInPostPoleconyViewModel as DataContext, so each window instance edits its own
 * view model.
 */
namespace DorvaTor.SELLO.DO_INPOST
{
    /// <summary>
    /// The settings window of UstawieniaSelloInPostPoleconyViewModel.
    /// </summary>
    public partial class UstawieniaSelloInPostPoleconyView : DevExpress.Xpf.Core.DXWindow
    {
        public UstawieniaSelloInPostPoleconyView()
        {
            InitializeComponent();
            DataContext = new UstawieniaSelloInPostPoleconyViewModel();
        }
    }
}
