/*
 * Code-behind for a settings grid. It refits the columns whenever the grid's data changes, and
 * when a setting is selected it asks the view model to load that setting's codes.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.PRZEWOZNIK.COMON.VIEW
{
    public partial class UstawieniaPrzetwarzaniaView : UserControl
    {
        public UstawieniaPrzetwarzaniaView()
        {
            InitializeComponent();
        }

        private void DgUstawienia_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            GridControllHelpers.BestFit(DgUstawienia);
        }

        private void DgUstawienia_OnSelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            // The DataContext must be an UstawieniaPrzetwarzaniaViewModel, or this cast throws. A
            // cleared selection loads nothing.
            UstawieniaPrzetwarzaniaViewModel viewModel = ((UstawieniaPrzetwarzaniaViewModel)this.DataContext);
            if (viewModel.WybraneUstawienie != null)
            {
                viewModel.PobierzKodyDlaUstawienia(viewModel.WybraneUstawienie.Ustawienie);
            }
        }
    }
}
