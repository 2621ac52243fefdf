/*
 * Code-behind for a WPF settings view: it builds the XAML tree, puts five radio buttons in one
 * group private to this instance, and binds the given view model.
 */
using System.Windows;
using System.Windows.Controls;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEW
{
    /// <summary>
    /// Interaction logic for PrzeniesieniePlatnosciUstawieniaView.xaml
    /// </summary>
    public partial class PrzeniesieniePlatnosciUstawieniaView
    {
        public PrzeniesieniePlatnosciUstawieniaView(PrzeniesieniePlatnosciUstawieniaViewModel vm)
        {
            InitializeComponent();
            // A GUID generated per instance keeps exactly one of these five buttons checked
            // without grouping them with other copies of the view.
            string uniqueGroupName = System.Guid.NewGuid().ToString("N");
            rbJakoPrzelew.GroupName = uniqueGroupName;
            rbJakoKarta.GroupName = uniqueGroupName;
            rbJakoKredyt.GroupName = uniqueGroupName;
            rbJakoKredytPoPlatnosci.GroupName = uniqueGroupName;
            rbJakoKredytKupiecki.GroupName = uniqueGroupName;
            DataContext = vm;
        }
    }
}
