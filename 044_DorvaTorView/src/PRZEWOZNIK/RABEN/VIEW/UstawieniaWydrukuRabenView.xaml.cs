/*
 * A DevExpress window for Raben print settings that makes its own UstawieniaWydrukuRabenViewModel
 * its DataContext.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.RABEN.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.RABEN.VIEW
{
    public partial class UstawieniaWydrukuRabenView : DXWindow
    {
        public UstawieniaWydrukuRabenView()
        {
            InitializeComponent();
            DataContext = new UstawieniaWydrukuRabenViewModel();
        }
    }
}
