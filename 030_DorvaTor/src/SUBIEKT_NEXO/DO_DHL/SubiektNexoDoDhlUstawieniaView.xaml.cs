/*
 * A DevExpress window whose bindings resolve against the DHL settings view model passed in.
 */
using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_NEXO.DO_DHL
{
    public partial class SubiektNexoDoDhlUstawieniaView : DXWindow
    {
        public SubiektNexoDoDhlUstawieniaView(SubiektNexoDoDhlUstawieniaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
