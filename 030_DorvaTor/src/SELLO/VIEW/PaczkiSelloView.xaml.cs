namespace DorvaTor.SELLO.VIEW
{
    /// <summary>
    /// The Sello parcels panel: filters, the parcel list and the export, picking and settings commands of its view model.
    /// </summary>
    public partial class PaczkiSelloView : System.Windows.Controls.UserControl
    {
        public PaczkiSelloView(PaczkiSelloViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
