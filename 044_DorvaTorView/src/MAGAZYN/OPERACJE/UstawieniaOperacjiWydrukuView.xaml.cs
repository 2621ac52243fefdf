using System.Windows.Controls;

namespace DorvaTor.View.MAGAZYN.OPERACJE
{
    public partial class UstawieniaOperacjiWydrukuView : UserControl
    {
        public UstawieniaOperacjiWydrukuView(UstawieniaOperacjiWydrukuViewModel viewModel)
        {
            InitializeComponent();
            // Bindings in the XAML resolve against the injected view model.
            DataContext = viewModel;
        }
    }
}
