/*
 * Code-behind for a WPF settings view: it builds the XAML tree and binds the given view model as
 * DataContext for its bindings.
 */
using System.Windows;
using System.Windows.Controls;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEW
{
    /// <summary>
    /// Interaction logic for WydrukDokumentuUstawieniaView.xaml
    /// </summary>
    public partial class WydrukDokumentuUstawieniaView
    {
        public WydrukDokumentuUstawieniaView(WydrukDokumentuUstawieniaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
