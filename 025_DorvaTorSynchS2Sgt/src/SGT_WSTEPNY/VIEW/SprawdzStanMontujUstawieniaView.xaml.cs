/*
 * Code-behind for a WPF settings view: it builds the XAML tree and binds the given view model as
 * DataContext, so bindings resolve against it.
 */
using System.Windows;
using System.Windows.Controls;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEW
{
    /// <summary>
    /// Interaction logic for SprawdzStanMontujUstawieniaView.xaml
    /// </summary>
    public partial class SprawdzStanMontujUstawieniaView
    {
        public SprawdzStanMontujUstawieniaView(SprawdzStanMontujUstawieniaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
