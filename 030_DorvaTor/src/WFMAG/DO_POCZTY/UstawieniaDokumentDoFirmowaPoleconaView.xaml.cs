namespace DorvaTor.WFMAG.DO_POCZTY
{
    /// <summary>
    /// The settings window of UstawieniaDokumentDoFirmowaPoleconaViewModel.
    /// </summary>
    public partial class UstawieniaDokumentDoFirmowaPoleconaView : DevExpress.Xpf.Core.DXWindow
    {
        public UstawieniaDokumentDoFirmowaPoleconaView()
        {
            InitializeComponent();
            // Each window instance gets its own new view model, assigned after
            // InitializeComponent.
            DataContext = new UstawieniaDokumentDoFirmowaPoleconaViewModel();
        }
    }
}
