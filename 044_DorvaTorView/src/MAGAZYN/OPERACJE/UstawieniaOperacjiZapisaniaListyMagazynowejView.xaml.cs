using System.Windows.Controls;

namespace DorvaTor.View.MAGAZYN.OPERACJE
{
    public partial class UstawieniaOperacjiZapisaniaListyMagazynowejView : UserControl
    {
        public UstawieniaOperacjiZapisaniaListyMagazynowejView(UstawieniaOperacjiZapisaniaListyMagazynowejViewModel viewModel)
        {
            InitializeComponent();
            // All XAML bindings resolve against the view model given here.
            DataContext = viewModel;
        }
    }
}
