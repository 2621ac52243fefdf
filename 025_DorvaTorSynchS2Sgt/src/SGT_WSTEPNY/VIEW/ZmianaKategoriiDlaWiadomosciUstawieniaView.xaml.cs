/*
 * Code-behind for a WPF settings view: it builds the XAML tree, then sets the given view model as
 * DataContext so the view's bindings read from it.
 */
using System.Windows;
using System.Windows.Controls;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEW
{
    /// <summary>
    /// Interaction logic for ZmianaKategoriiDlaWiadomosciUstawieniaView.xaml
    /// </summary>
    public partial class ZmianaKategoriiDlaWiadomosciUstawieniaView
    {
        public ZmianaKategoriiDlaWiadomosciUstawieniaView(ZmianaKategoriiDlaWiadomosciUstawieniaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
