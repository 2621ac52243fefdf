/*
 * Code-behind for the Packeta shipment form. It opens with the sender column hidden and the
 * receiver and services columns sharing the width 3:4, and a button toggles the sender column. It
 * also fills the goods grid's unbound column through a shared ordinal-number helper.
 */
using DorvaTor.View.COMMON.HELPERS;
using System.Windows;
using System.Windows.Controls;


namespace DorvaTor.View.PRZEWOZNIK.PACKETA
{
    /// <summary>
    /// Interaction logic for FormularzListuPacketaView.xaml
    /// </summary>
    public partial class FormularzListuPacketaView : UserControl
    {
        public FormularzListuPacketaView()
        {
            InitializeComponent();
            // A zero pixel width hides the sender column, and TbNadawca_OnClick treats the Pixel
            // unit type as meaning "hidden".
            ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
            ColumnOdbiorca.Width = new GridLength(3, GridUnitType.Star);
            ColumnUslugi.Width = new GridLength(4, GridUnitType.Star);
        }

        private void DgInPostShipXPodpaczki_OnCustomUnboundColumnData(object sender, DevExpress.Xpf.Grid.GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgPacketaTowary, e);
        }

        private void TbNadawca_OnClick(object sender, RoutedEventArgs e)
        {
            // Pixel means hidden, so this shows the column at 2 star; any star width collapses it
            // back to 0 pixels.
            if (ColumnNadawca.Width.GridUnitType == GridUnitType.Pixel)
            {
                ColumnNadawca.Width = new GridLength(2, GridUnitType.Star);
            }
            else ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
        }





    }
}
