/*
 * Code-behind that builds the editor view and sets the given view model as its DataContext, where
 * the settings screen later reads Ustawienia back.
 */
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL;
using System.Windows.Controls;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEW
{
    public partial class WyznaczenieTypuDokumentuKoncowegoUstawieniaView
    {
        public WyznaczenieTypuDokumentuKoncowegoUstawieniaView(WyznaczenieTypuDokumentuKoncowegoUstawieniaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
