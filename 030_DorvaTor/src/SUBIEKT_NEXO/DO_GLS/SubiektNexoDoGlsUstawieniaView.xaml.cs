/*
 * A DevExpress window bound to the GLS settings view model passed to its constructor.
 */
using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_NEXO.DO_GLS
{
    public partial class SubiektNexoDoGlsUstawieniaView : DXWindow
    {
        public SubiektNexoDoGlsUstawieniaView(SubiektNexoDoGlsUstawieniaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
