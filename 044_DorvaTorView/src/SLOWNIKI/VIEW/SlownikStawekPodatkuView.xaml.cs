/*
 * Window over the given SlownikStawekPodatkuViewModel, which becomes its data context once
 * InitializeComponent has built the XAML.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.SLOWNIKI.VIEWMODEL;

namespace DorvaTor.View.SLOWNIKI.VIEW
{
    public partial class SlownikStawekPodatkuView : DXWindow
    {
        public SlownikStawekPodatkuView(SlownikStawekPodatkuViewModel vm)
        {
            InitializeComponent();

            DataContext = vm;
        }
    }
}
