namespace DorvaTor.WFMAG.DO_POCZTY
{
    /// <summary>
    /// The settings window of UstawieniaDokumentDoBiznsowaViewModel.
    /// </summary>
    public partial class UstawieniaDokumentDoBiznsowaView : DevExpress.Xpf.Core.DXWindow
    {
        public UstawieniaDokumentDoBiznsowaView()
        {
            InitializeComponent();
            // Each window instance gets its own new view model, set after InitializeComponent.
            DataContext = new UstawieniaDokumentDoBiznsowaViewModel();
        }
    }
}
