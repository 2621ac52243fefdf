/*
 * Window over the given SlownikKrajowViewModel, which becomes its data context once
 * InitializeComponent has built the XAML.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.SLOWNIKI.VIEWMODEL;

namespace DorvaTor.View.SLOWNIKI.VIEW
{
    public partial class SlownikKrajowView : DXWindow
    {
        public SlownikKrajowView(SlownikKrajowViewModel vm)
        {
            InitializeComponent();

            DataContext = vm;
        }
    }
}
