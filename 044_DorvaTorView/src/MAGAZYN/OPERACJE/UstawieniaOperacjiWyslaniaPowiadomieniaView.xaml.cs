using System.Windows.Controls;

namespace DorvaTor.View.MAGAZYN.OPERACJE
{
    public partial class UstawieniaOperacjiWyslaniaPowiadomieniaView : UserControl
    {
        public UstawieniaOperacjiWyslaniaPowiadomieniaView(UstawieniaOperacjiWyslaniaPowiadomieniaViewModel viewModel)
        {
            InitializeComponent();
            // Bindings in the XAML resolve against the passed view model.
            DataContext = viewModel;
        }
    }
}
