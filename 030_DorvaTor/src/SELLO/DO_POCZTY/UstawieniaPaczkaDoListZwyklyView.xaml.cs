/*
 * Opens the settings window and sets a freshly created UstawieniaPaczkaDoListZwyklyViewModel as
 * its data context, so each window binds its own view model.
 */
namespace DorvaTor.SELLO.DO_POCZTY
{
    /// <summary>
    /// The settings window of UstawieniaPaczkaDoListZwyklyViewModel.
    /// </summary>
    public partial class UstawieniaPaczkaDoListZwyklyView : DevExpress.Xpf.Core.DXWindow
    {
        public UstawieniaPaczkaDoListZwyklyView()
        {
            InitializeComponent();
            DataContext = new UstawieniaPaczkaDoListZwyklyViewModel();
        }
    }
}
