/*
 * Window showing GEIS print settings; its code-behind only loads XAML.
 */
using DevExpress.Xpf.Core;

namespace DorvaTor.View.PRZEWOZNIK.GEIS.VIEW
{
    public partial class UstawieniaWydrukuGeisView : DXWindow
    {
        public UstawieniaWydrukuGeisView()
        {
            InitializeComponent();
        }
    }
}
