/*
 * A DevExpress window that builds its own settings view model instead of receiving one from the
 * caller.
 */
using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_NEXO.DO_INPOST
{
    public partial class SubiektNexoDoInpostKurierUstawieniaView : DXWindow
    {
        public SubiektNexoDoInpostKurierUstawieniaView()
        {
            InitializeComponent();
            DataContext = new SubiektNexoDoInpostKurierUstawieniaViewModel();
        }
    }
}
