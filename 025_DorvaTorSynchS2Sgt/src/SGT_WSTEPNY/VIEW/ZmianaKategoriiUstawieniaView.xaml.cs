/*
 * Code-behind that builds the editor and sets the given view model as DataContext, the path the
 * settings screen uses to read Ustawienia.
 */
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL;
using System.Windows.Controls;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEW
{
    public partial class ZmianaKategoriiUstawieniaView
    {
        public ZmianaKategoriiUstawieniaView(ZmianaKategoriiUstawieniaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
