/*
 * Code-behind for a WPF settings view: it builds the XAML tree, then sets the given view model as
 * DataContext, so every binding in the view reads from it.
 */
using System.Windows;
using System.Windows.Controls;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEW
{
    /// <summary>
    /// Interaction logic for WyznaczenieTypuDokumentuKoncowegoTekstUstawieniaView.xaml
    /// </summary>
    public partial class WyznaczenieTypuDokumentuKoncowegoTekstUstawieniaView
    {
        public WyznaczenieTypuDokumentuKoncowegoTekstUstawieniaView(WyznaczenieTypuDokumentuKoncowegoTekstUstawieniaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
