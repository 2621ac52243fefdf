/*
 * Code-behind for a WPF settings view: it builds the XAML tree, then sets the given view model as
 * DataContext, so every binding reads from it.
 */
using System.Windows;
using System.Windows.Controls;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEW
{
    /// <summary>
    /// Interaction logic for UstalenieSposobuDostawyUstawieniaView.xaml
    /// </summary>
    public partial class UstalenieSposobuDostawyUstawieniaView
    {
        public UstalenieSposobuDostawyUstawieniaView(UstalenieSposobuDostawyUstawieniaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
