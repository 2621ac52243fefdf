using DevExpress.Xpf.Core;

namespace DorvaTor.View.PRZEWOZNIK.COMON.VIEW
{
    /// <summary>
    /// Window for editing text-to-export-method mappings; Zapisz and Anuluj of the view model close it
    /// (the view model finds the window by its DataContext) and the caller reads CzyZapisany after
    /// ShowDialog.
    /// </summary>
    public partial class MapowanieTekstuNaMetodeView : DXWindow
    {
        public MapowanieTekstuNaMetodeView(MapowanieTekstuNaMetodeViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
