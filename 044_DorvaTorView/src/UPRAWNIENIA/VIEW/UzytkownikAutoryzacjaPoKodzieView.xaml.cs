/*
 * Code-behind for the code-entry control. It focuses the code box on creation. On Enter it
 * verifies the typed code through the view model in the data context and saves when both
 * verification and the save command pass; otherwise it clears the box for another try.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DorvaTor.View.UPRAWNIENIA.VIEWMODEL;

namespace DorvaTor.View.UPRAWNIENIA.VIEW
{
    /// <summary>
    /// Interaction logic for UzytkownikAutoryzacjaPoKodzieView.xaml
    /// </summary>
    public partial class UzytkownikAutoryzacjaPoKodzieView : UserControl
    {
        public UzytkownikAutoryzacjaPoKodzieView()
        {
            InitializeComponent();

            txtWpisanyKod.Focus();
        }

        private void TxtWpisanyKod_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // DataContext must be a UzytkownikAutoryzacjaPoKodzieViewModel, since the direct
                // cast throws otherwise.
                var viewModel = (UzytkownikAutoryzacjaPoKodzieViewModel) DataContext;

                // && short-circuits, so CanZapiszExecute is asked only after Weryfikuj succeeds.
                if (viewModel.Weryfikuj()
                    && viewModel.CanZapiszExecute(null))
                {
                    viewModel.ZapiszExecute(null);
                }
                else
                {
                    txtWpisanyKod.Text = string.Empty;
                    txtWpisanyKod.Focus();
                }
            }
        }
    }
}
