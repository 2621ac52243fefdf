/*
 * Window over the given SlownikPaczekViewModel, which becomes its data context once
 * InitializeComponent has built the XAML.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.SLOWNIKI.VIEWMODEL;

namespace DorvaTor.View.SLOWNIKI.VIEW
{
    public partial class SlownikPaczekView : DXWindow
    {
        public SlownikPaczekView(SlownikPaczekViewModel vm)
        {
            InitializeComponent();

            DataContext = vm;
        }
    }
}
