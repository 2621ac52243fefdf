/*
 * Code-behind of a DevExpress window that loads its XAML content and binds it to the view model it
 * is given.
 */
namespace DorvaTor.SELLO.VIEW
{
    /// <summary>
    /// The settings window of MapowanieSposobowDostawyViewModel.
    /// </summary>
    public partial class MapowanieSposobowDostawyView : DevExpress.Xpf.Core.DXWindow
    {
        public MapowanieSposobowDostawyView(MapowanieSposobowDostawyViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
