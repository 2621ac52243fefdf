/*
 * Code-behind for a WPF settings view: it builds the XAML tree, puts its two radio buttons in one
 * private group, binds the given view model, and lets a button insert the chosen placeholder into
 * the text.
 */
using System.Windows;
using System.Windows.Controls;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEW
{
    /// <summary>
    /// Interaction logic for PrzeniesienieDanychTransakcjiUstawieniaView.xaml
    /// </summary>
    public partial class PrzeniesienieDanychTransakcjiUstawieniaView
    {

        private readonly PrzeniesienieDanychTransakcjiUstawieniaViewModel _vm;

        public PrzeniesienieDanychTransakcjiUstawieniaView(PrzeniesienieDanychTransakcjiUstawieniaViewModel vm)
        {
            InitializeComponent();
            // A new GUID per instance keeps these buttons from grouping with other copies of this
            // view.
            string uniqueGroupName = System.Guid.NewGuid().ToString("N");
            rbMiejsce1.GroupName = uniqueGroupName;
            rbMiejsce2.GroupName = uniqueGroupName;
            _vm = vm;
            DataContext = vm;
        }

        private void BDodaj_OnClick(object sender, RoutedEventArgs e)
        {
            // Replaces the current selection, or inserts at the caret if nothing is selected; a
            // null WybranyZastepnik throws here.
            txtTresc.SelectedText = _vm.WybranyZastepnik.ToString();
        }
    }
}
