/*
 * Code-behind of the panel returned by GetPanelUstawien; it binds to the settings view model
 * passed to its constructor.
 */
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public partial class UstawieniaZrodlaKompletacjiZMagazynuSubiektGtView : UserControl
    {
        public UstawieniaZrodlaKompletacjiZMagazynuSubiektGtView(UstawieniaZrodlaKompletacjiZMagazynuSubiektGtViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
