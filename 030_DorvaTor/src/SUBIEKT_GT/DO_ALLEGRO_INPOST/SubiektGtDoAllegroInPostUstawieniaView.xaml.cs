/*
 * Code-behind for a DevExpress window; it loads its XAML content and binds it to the settings view
 * model passed in.
 */
using System.Windows;
using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.DO_ALLEGRO_INPOST
{
    public partial class SubiektGtDoAllegroInPostUstawieniaView : DXWindow
    {
        public SubiektGtDoAllegroInPostUstawieniaView(SubiektGtDoAllegroInPostUstawieniaViewModel vm)
        {
            this.InitializeComponent();
            this.DataContext = vm;
        }
    }
}
