/*
 * Window that shows a MapowanieDokumentuSubiektGtNaTekstViewModel, which it receives as its
 * binding source.
 */
using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public partial class MapowanieDokumentuSubiektGtNaTekstView : DXWindow
    {
        public MapowanieDokumentuSubiektGtNaTekstView(MapowanieDokumentuSubiektGtNaTekstViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
