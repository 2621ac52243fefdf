/*
 * Creates the window and, after InitializeComponent, sets a new
 * UstawieniaSelloDoUslugaKurierskaViewModel as its data context, so every opened window binds a
 * separate view model.
 */
namespace DorvaTor.SELLO.DO_POCZTY
{
    /// <summary>
    /// The settings window of UstawieniaSelloDoUslugaKurierskaViewModel.
    /// </summary>
    public partial class UstawieniaSelloDoUslugaKurierskaView : DevExpress.Xpf.Core.DXWindow
    {
        public UstawieniaSelloDoUslugaKurierskaView()
        {
            InitializeComponent();
            DataContext = new UstawieniaSelloDoUslugaKurierskaViewModel();
        }
    }
}
