/*
 * Code-behind for the settings window; the constructor only loads its XAML-defined content.
 */
namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    public partial class SubiektGtDoUslugaPaczkowaUstawieniaView : DevExpress.Xpf.Core.DXWindow
    {
        public SubiektGtDoUslugaPaczkowaUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
