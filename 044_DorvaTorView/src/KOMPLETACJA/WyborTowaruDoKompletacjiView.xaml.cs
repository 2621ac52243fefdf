/*
 * Code-behind for the item selection grid. It fits the columns and numbers the rows when data
 * arrives, and lets a double-click or the Enter key confirm the choice through the view model's
 * save methods.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.KOMPLETACJA
{
    /// <summary>
    /// Interaction logic for WyborTowaruDoKompletacjiView.xaml
    /// </summary>
    public partial class WyborTowaruDoKompletacjiView : UserControl
    {
        public WyborTowaruDoKompletacjiView()
        {
            InitializeComponent();
        }

        private void DgTowaryDoWyboru_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            // Columns are resized to their content each time a new item source is bound.
            GridControllHelpers.BestFit(DgTowaryDoWyboru);
            //w takiej sytuacji klawisz Enter nie będzie mógł zostać obsłużony, więc należy ustalić domyślny focus
            DgWyborTowaruTableView.Focus();
        }

        private void DgTowaryDoWyboru_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // The unbound column gets its value from the helper, which fills it with the row's
            // ordinal number.
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgTowaryDoWyboru, e);
        }

        private void DgTowaryDoWyboru_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The cast needs the DataContext to be a WyborTowaruDoKompletacjiViewModel. Any other
            // type throws InvalidCastException.
            var viewModel = (WyborTowaruDoKompletacjiViewModel)this.DataContext;
            // The can-execute check runs first, so saving happens only when the base class permits
            // it.
            if (viewModel.CanZapiszExecute(null))
                viewModel.ZapiszExecute(null);
        }

        private void DgTowaryDoWyboru_OnKeyUp(object sender, KeyEventArgs e)
        {
            // Key.Return is the Enter key. It is handled on key release.
            if (e.Key == Key.Return)
            {
                var viewModel = (WyborTowaruDoKompletacjiViewModel)this.DataContext;
                if (viewModel.CanZapiszExecute(null))
                    viewModel.ZapiszExecute(null);
            }
        }
    }
}
