/*
 * Window code-behind for custom fields: it binds the view model and, on each key release in the
 * name box, passes the selected field's Nazwa to its SetNazwa.
 */
using DevExpress.Xpf.Core;

using DorvaTor.View.POWIADOMIENIA.VIEWMODEL;
using System.Windows.Input;


namespace DorvaTor.View.POWIADOMIENIA.VIEW
{
    /// <summary>
    /// Interaction logic for PolaWlasneView.xaml
    /// </summary>
    public partial class PolaWlasneView : DXWindow
    {
        private PolaWlasneViewModel _vm;

        public PolaWlasneView(PolaWlasneViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            DataContext = vm;
        }

        private void TxtNazwaPola_OnKeyUp(object sender, KeyEventArgs e)
        {
            _vm.WybranePole.SetNazwa(_vm.WybranePole.Nazwa);
        }
    }
}
