using System.Windows;
using DorvaTor.View.UPRAWNIENIA.VIEWMODEL;

namespace DorvaTor.View.UPRAWNIENIA.VIEW
{
    /// <summary>
    /// Okno danych użytkownika. Hasło nie wiąże się przez Binding (PasswordBox), więc jest
    /// przepisywane do WprowadzoneHaslo przy każdej zmianie.
    /// </summary>
    public partial class UzytkownikView
    {
        private readonly UzytkownikViewModel _vm;

        public UzytkownikView(UzytkownikViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            DataContext = vm;
            PbHaslo.Password = vm.WprowadzoneHaslo;
        }

        private void PbHaslo_PasswordChanged(object sender, RoutedEventArgs e)
        {
            _vm.WprowadzoneHaslo = PbHaslo.Password;
        }
    }
}
