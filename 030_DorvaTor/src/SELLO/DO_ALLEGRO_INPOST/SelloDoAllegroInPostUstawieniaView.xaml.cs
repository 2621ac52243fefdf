/*
 * Window for editing these export settings, bound to the view model passed to its constructor.
 */
using System.Windows;

namespace DorvaTor.SELLO.DO_ALLEGRO_INPOST
{
    public partial class SelloDoAllegroInPostUstawieniaView : DevExpress.Xpf.Core.DXWindow
    {
        public SelloDoAllegroInPostUstawieniaView(SelloDoAllegroInPostUstawieniaViewModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;
        }
    }
}
