/*
 * Window whose caller supplies the view model, set as the DataContext once InitializeComponent has
 * built the XAML.
 */
using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class UstawieniaPoEksporcieSubiektNexoView : DXWindow
    {
        public UstawieniaPoEksporcieSubiektNexoView(UstawieniaPoEksporcieSubiektNexoViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
