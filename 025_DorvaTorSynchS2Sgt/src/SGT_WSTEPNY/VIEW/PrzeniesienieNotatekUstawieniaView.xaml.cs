/*
 * Code-behind for a WPF settings view: it builds the XAML tree, gives two radio-button sets their
 * own groups, and binds the given view model.
 */
using System.Windows;
using System.Windows.Controls;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEW
{
    /// <summary>
    /// Interaction logic for PrzeniesienieNotatekUstawieniaView.xaml
    /// </summary>
    public partial class PrzeniesienieNotatekUstawieniaView
    {
        public PrzeniesienieNotatekUstawieniaView(PrzeniesienieNotatekUstawieniaViewModel vm)
        {
            InitializeComponent();

            // Each set gets its own GUID name, so the three filter buttons and the two location
            // buttons toggle independently, and no button joins another instance's groups.
            string filtrGroupName = System.Guid.NewGuid().ToString("N");
            rbFiltr1.GroupName = filtrGroupName;
            rbFiltr2.GroupName = filtrGroupName;
            rbFiltr3.GroupName = filtrGroupName;

            string miejsceGroupName = System.Guid.NewGuid().ToString("N");
            rbMiejsce1.GroupName = miejsceGroupName;
            rbMiejsce2.GroupName = miejsceGroupName;

            DataContext = vm;
        }
    }
}
