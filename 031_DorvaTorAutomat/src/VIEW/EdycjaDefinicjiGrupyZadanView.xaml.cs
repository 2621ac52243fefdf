/*
 * Code-behind for a DevExpress grid of tasks in a group: it fills an unbound column with each
 * row's ordinal number and refits the column widths whenever the item source changes.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.Automat.VIEW
{
    public partial class EdycjaDefinicjiGrupyZadanView : UserControl
    {
        public EdycjaDefinicjiGrupyZadanView()
        {
            InitializeComponent();
        }

        private void DgListaZadanWGrupie_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgListaZadanWGrupie, e);
        }

        private void DgListaZadanWGrupie_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            GridControllHelpers.BestFit(DgListaZadanWGrupie);
        }
    }
}
