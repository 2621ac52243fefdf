/*
 * Code-behind for a WPF user control that only loads its XAML-defined content through
 * InitializeComponent.
 */
namespace DorvaTor.View.SLOWNIKI.VIEW
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for SlownikOpakowanRabenView.xaml
    /// </summary>
    public partial class SlownikOpakowanRabenView : UserControl
    {
        public SlownikOpakowanRabenView()
        {
            InitializeComponent();
        }
    }
}
