/*
 * A DevExpress window for Raben accounts that makes its own KontaRabenViewModel its DataContext.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.RABEN.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.RABEN.VIEW
{
    public partial class KontaRabenView : DXWindow
    {
        public KontaRabenView()
        {
            InitializeComponent();
            DataContext = new KontaRabenViewModel();
        }
    }
}
