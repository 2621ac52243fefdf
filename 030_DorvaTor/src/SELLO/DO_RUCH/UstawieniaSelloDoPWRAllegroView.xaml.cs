/*
 * Builds the window from its XAML, then binds it to a new UstawieniaSelloDoPWRAllegroViewModel
 * created for each window instance.
 */
namespace DorvaTor.SELLO.DO_RUCH
{
    /// <summary>
    /// The settings window of UstawieniaSelloDoPWRAllegroViewModel.
    /// </summary>
    public partial class UstawieniaSelloDoPWRAllegroView : DevExpress.Xpf.Core.DXWindow
    {
        public UstawieniaSelloDoPWRAllegroView()
        {
            InitializeComponent();
            DataContext = new UstawieniaSelloDoPWRAllegroViewModel();
        }
    }
}
