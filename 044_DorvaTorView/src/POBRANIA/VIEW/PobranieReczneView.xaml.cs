/*
 * Window bound to the PobranieReczneViewModel passed in; InitializeComponent builds the XAML
 * before DataContext is set.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.POBRANIA.VIEWMODEL;

namespace DorvaTor.View.POBRANIA.VIEW
{
    public partial class PobranieReczneView : DXWindow
    {
        public PobranieReczneView(PobranieReczneViewModel vm)
        {
            InitializeComponent();

            DataContext = vm;
        }
    }
}
