/*
 * Code-behind for a DevExpress grid control that refits its columns whenever the grid gets a new
 * item source.
 */
using System.Windows.Controls;

namespace DorvaTor.View.WYDRUK_DEFINICJE.VIEW
{
    public partial class DefinicjeWydrukowView : UserControl
    {
        public DefinicjeWydrukowView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resizes every column to its content; the cast requires the grid's view to be a
        /// TableView.
        /// </summary>
        private void DgZapisaneDefinicjeWydrukow_OnItemsSourceChanged(object sender, DevExpress.Xpf.Grid.ItemsSourceChangedEventArgs e)
        {
            ((DevExpress.Xpf.Grid.TableView)DgZapisaneDefinicjeWydrukow.View).BestFitColumns();
        }
    }
}
