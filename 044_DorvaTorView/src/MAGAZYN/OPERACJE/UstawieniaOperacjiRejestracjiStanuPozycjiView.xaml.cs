using System.Windows.Controls;

namespace DorvaTor.View.MAGAZYN.OPERACJE
{
    public partial class UstawieniaOperacjiRejestracjiStanuPozycjiView : UserControl
    {
        public UstawieniaOperacjiRejestracjiStanuPozycjiView(UstawieniaOperacjiRejestracjiStanuPozycjiViewModel viewModel)
        {
            InitializeComponent();
            // All bindings in the XAML resolve against this injected view model.
            DataContext = viewModel;
        }
    }
}
