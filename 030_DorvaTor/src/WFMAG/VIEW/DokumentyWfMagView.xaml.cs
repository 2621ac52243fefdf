namespace DorvaTor.WFMAG.VIEW
{
    /// <summary>
    /// The WF-Mag documents panel: filters, the document list and the export, picking and settings commands of its view model.
    /// </summary>
    public partial class DokumentyWfMagView : System.Windows.Controls.UserControl
    {
        public DokumentyWfMagView(DokumentyWfMagViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
