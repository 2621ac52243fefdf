/*
 * Code-behind of a DevExpress window that loads its XAML content and binds it to the view model it
 * is given.
 */
namespace DorvaTor.SELLO.VIEW
{
    /// <summary>
    /// The settings window of UstawieniaKompletacjiSelloViewModel.
    /// </summary>
    public partial class UstawieniaKompletacjiSelloView : DevExpress.Xpf.Core.DXWindow
    {
        public UstawieniaKompletacjiSelloView(UstawieniaKompletacjiSelloViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
