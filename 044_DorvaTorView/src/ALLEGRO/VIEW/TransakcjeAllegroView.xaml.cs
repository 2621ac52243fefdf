/*
 * Code-behind for a transactions grid: it binds the given view model as data context and hands
 * grid behaviour to GridControllHelpers. Layout is restored from a named file when the view is
 * built and written back to that file by the save button. Column changes, unbound column data and
 * Ctrl+wheel input are routed to the same helpers.
 */
namespace DorvaTor.View.ALLEGRO.VIEW
{
    using System.CodeDom.Compiler;
    using System.Windows;
    using System.Windows.Controls;
    using DevExpress.Xpf.Grid;
    using DorvaTor.View.ALLEGRO.VIEWMODEL;
    using DorvaTor.View.COMMON.HELPERS;

    public partial class TransakcjeAllegroView
    {
        TransakcjeAllegroViewModel _vm;
        /// <summary>
        /// Shared by restore and save, so the layout saved here is the one loaded the next time
        /// this view is built.
        /// </summary>
        const string LAYOUT = "DgTransakcjeAllegro.xml";
        public TransakcjeAllegroView(TransakcjeAllegroViewModel vm)
        {
            this.InitializeComponent();
            _vm = vm;
            this.DataContext = _vm;
            // Comes after InitializeComponent, since the grid must exist before a layout can be
            // applied to it.
            GridControllHelpers.RestoreLayout(this.DgTransakcjeAllegro, LAYOUT);
        }

        private void DgTransakcjeAllegro_EndSorting(object sender, RoutedEventArgs e)
        {
            
        }

        private void DgTransakcjeAllegro_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(this.DgTransakcjeAllegroTableView, e);
        }
        

        private void bZapiszLayout__Click(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(this.DgTransakcjeAllegro, LAYOUT);
        }

        private void DgTransakcjeAllegro_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // Unbound column values are produced by the helper each time the grid asks for them.
            GridControllHelpers.OdswiezLiczbePorzadkowa(this.DgTransakcjeAllegro, e);
        }

        private void DgTransakcjeAllegroTableView_OnPreviewMouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Exact equality means only Ctrl alone is intercepted; Ctrl with another modifier
            // falls through to normal scrolling.
            if (System.Windows.Input.Keyboard.Modifiers == System.Windows.Input.ModifierKeys.Control)
            {
                GridControllHelpers.ZmienWielkoscLiter(this.DgTransakcjeAllegro,e.Delta);
                // Marking the event handled keeps the grid from also scrolling on the same wheel
                // movement.
                e.Handled = true;
            }
        }
    }
}
