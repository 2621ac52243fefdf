/*
 * Builds the RUCH settings window and gives it a newly created UstawieniaSelloDoPWRViewModel as
 * the data context for its bindings.
 */
namespace DorvaTor.SELLO.DO_RUCH
{
    /// <summary>
    /// The settings window of UstawieniaSelloDoPWRViewModel.
    /// </summary>
    public partial class UstawieniaSelloDoPWRView : DevExpress.Xpf.Core.DXWindow
    {
        public UstawieniaSelloDoPWRView()
        {
            InitializeComponent();
            // Each window opened gets its own view model instance.
            DataContext = new UstawieniaSelloDoPWRViewModel();
        }
    }
}
