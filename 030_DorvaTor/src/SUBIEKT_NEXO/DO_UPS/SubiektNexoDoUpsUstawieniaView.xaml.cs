/*
 * A DevExpress window bound to the SubiektNexoDoUpsUstawieniaViewModel its caller passes in.
 */
using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_NEXO.DO_UPS
{
    public partial class SubiektNexoDoUpsUstawieniaView : DXWindow
    {
        public SubiektNexoDoUpsUstawieniaView(SubiektNexoDoUpsUstawieniaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
