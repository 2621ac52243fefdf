/*
 * DevExpress window listing shipments from a batch, bound to a PrzesylkiZeZbioruViewModel.
 * Pressing Enter in the number box cleans the entered number and then prints a label, when the
 * view model allows it.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEW
{
    public partial class PrzesylkiZeZbioruView : DevExpress.Xpf.Core.DXWindow
    {
        private PrzesylkiZeZbioruViewModel _vm;

        public PrzesylkiZeZbioruView(PrzesylkiZeZbioruViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            this.DataContext = _vm;
        }

        private void txtNumerNadawczy_KeyUp(object sender, KeyEventArgs e)
        {            
            if (e.Key == Key.Enter)
            {
                // The cleaning replaces the box's text first, so the label command is checked
                // against the cleaned number.
                txtNumerNadawczy.Text = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.PocztaHelper.CzyscNumerNadawczyZeSkanu(txtNumerNadawczy.Text);
                if (_vm.CanWydrukujNalepkeExecute())
                {
                    _vm.WydrukujNalepkeExecute();
                }
            }
        }
    }
}
