/*
 * Settings window whose view model is passed in by the caller and set as its DataContext after the
 * XAML is loaded.
 */
using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_NEXO.DO_PACZKOMATY
{
    public partial class SubiektNexoDoPaczkomatyUstawieniaView : DXWindow
    {
        public SubiektNexoDoPaczkomatyUstawieniaView(SubiektNexoDoPaczkomatyUstawieniaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
