/*
 * DevExpress window with the form for one Polish Post shipment, bound to a
 * FormularzListuPocztyViewModel. The code-behind sets the title from the shipment's export method
 * and the selected account. It also maps the Enter key in two text boxes to view-model commands,
 * checking each command's Can method first.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEW
{
    /// <summary>
    /// Interaction logic for FormularzListuPocztyView.xaml
    /// </summary>
    public partial class FormularzListuPocztyView : DevExpress.Xpf.Core.DXWindow
    {
        /// <summary>
        /// Kept so the key handlers can call the view model's commands directly.
        /// </summary>
        private FormularzListuPocztyViewModel _vm;

        public FormularzListuPocztyView(FormularzListuPocztyViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            this.DataContext = vm;
            // vm.Przesylka and vm.WybraneKontoPoczty must already be set, since both are read here
            // to build the title.
            this.Title = ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(vm.Przesylka.Metoda).NazwaPelna + ", konto:" + vm.WybraneKontoPoczty.Nazwa;
        }

        private void txtNumerNadawczy_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // The number in the box is cleaned before the submit check, so the view model is
                // offered the cleaned text.
                txtNumerNadawczy.Text = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.PocztaHelper.CzyscNumerNadawczyZeSkanu(txtNumerNadawczy.Text);
                if (_vm.CanZatwierdzExecute())
                {
                    _vm.ZatwierdzExecute();
                }
            }
        }
        /// <summary>
        /// Enter starts the pickup-point search, but only when the view model allows it.
        /// </summary>
        private void TxtWyszukiwanyPunktOdbioru_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter && _vm.CanWyszukajPunktyOdbioruExecute())
            {
                _vm.WyszukajPunktyOdbioruExecute();
            }
        }
    }
}
