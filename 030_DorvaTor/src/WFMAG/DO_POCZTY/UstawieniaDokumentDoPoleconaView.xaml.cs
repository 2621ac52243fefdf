namespace DorvaTor.WFMAG.DO_POCZTY
{
    /// <summary>
    /// The settings window of UstawieniaDokumentDoPoleconaViewModel.
    /// </summary>
    public partial class UstawieniaDokumentDoPoleconaView : DevExpress.Xpf.Core.DXWindow
    {
        public UstawieniaDokumentDoPoleconaView()
        {
            InitializeComponent();
            // Each window instance gets its own new view model, set after InitializeComponent.
            DataContext = new UstawieniaDokumentDoPoleconaViewModel();
        }
    }
}
