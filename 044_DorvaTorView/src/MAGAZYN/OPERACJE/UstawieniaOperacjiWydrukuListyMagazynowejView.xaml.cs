using System.Windows.Controls;

namespace DorvaTor.View.MAGAZYN.OPERACJE
{
    public partial class UstawieniaOperacjiWydrukuListyMagazynowejView : UserControl
    {
        public UstawieniaOperacjiWydrukuListyMagazynowejView(UstawieniaOperacjiWydrukuListyMagazynowejViewModel viewModel)
        {
            InitializeComponent();
            // Every binding in the XAML resolves against the view model passed in here.
            DataContext = viewModel;
        }
    }
}
