/*
 * Creates the window and, after InitializeComponent, sets a new
 * UstawieniaSelloDoPrzesylkaPoleconaViewModel as its data context, so every opened window binds a
 * separate view model.
 */
namespace DorvaTor.SELLO.DO_POCZTY
{
    /// <summary>
    /// The settings window of UstawieniaSelloDoPrzesylkaPoleconaViewModel.
    /// </summary>
    public partial class UstawieniaSelloDoPrzesylkaPoleconaView : DevExpress.Xpf.Core.DXWindow
    {
        public UstawieniaSelloDoPrzesylkaPoleconaView()
        {
            InitializeComponent();
            DataContext = new UstawieniaSelloDoPrzesylkaPoleconaViewModel();
        }
    }
}
