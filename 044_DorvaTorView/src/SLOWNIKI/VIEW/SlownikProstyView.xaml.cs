/*
 * Window over the given SlownikProstyViewModel, which becomes its data context once
 * InitializeComponent has built the XAML.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.SLOWNIKI.VIEWMODEL;

namespace DorvaTor.View.SLOWNIKI.VIEW
{
    public partial class SlownikProstyView : DXWindow
    {
        public SlownikProstyView(SlownikProstyViewModel vm)
        {
            InitializeComponent();

            DataContext = vm;
        }
    }
}
