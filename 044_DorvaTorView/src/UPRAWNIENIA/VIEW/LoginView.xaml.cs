/*
 * Code-behind for the login window. It binds the given view model and puts the first focus on
 * either the user list or the login text box. Enter in either field runs the same save command,
 * but only when the command allows it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DorvaTor.View.UPRAWNIENIA.VIEWMODEL;

namespace DorvaTor.View.UPRAWNIENIA.VIEW
{
    /// <summary>
    /// Interaction logic for LoginView.xaml
    /// </summary>
    public partial class LoginView
    {
        private LoginViewModel _vm;

        public LoginView(LoginViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
            _vm = vm;

            // With the user list shown, the combo box gets focus, and the early return keeps the
            // text box from taking it back.
            if (vm.CzyWyswietlacListeUzytkownika)
            {
                cbLogin.Focus();
                return;
            }

            txtLogin.Focus();
        }

        private void Login_OnKeyUp(object sender, KeyEventArgs e)
        {
            // CanZapiszExecute is checked first, so Enter never saves while the command would be
            // disabled.
            if (e.Key == Key.Enter
                && _vm.CanZapiszExecute(null))
            {
                _vm.ZapiszExecute(null);
            }
        }

        private void TxtHaslo_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter
                && _vm.CanZapiszExecute(null))
            {
                _vm.ZapiszExecute(null);
            }
        }
    }
}
