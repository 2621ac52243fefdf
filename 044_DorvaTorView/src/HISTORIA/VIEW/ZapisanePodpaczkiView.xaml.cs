/*
 * Grid of saved sub-packages. Whenever its items source is replaced, the handler casts the grid's
 * view to TableView and fits all columns to the new data.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace DorvaTor.View.HISTORIA.VIEW
{
    /// <summary>
    /// Interaction logic for ZapisanePodpaczkiView.xaml
    /// </summary>
    public partial class ZapisanePodpaczkiView : UserControl
    {
        public ZapisanePodpaczkiView()
        {
            InitializeComponent();
        }

        private void DgZapisanePodpaczki_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            ((TableView)DgZapisanePodpaczki.View).BestFitColumns();
        }
    }
}
