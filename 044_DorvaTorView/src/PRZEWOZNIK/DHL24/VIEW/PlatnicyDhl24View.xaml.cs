/*
 * Code-behind for a user control with the DgKolekcja grid; it loads the XAML and fills the grid's
 * unbound column cells through a shared helper.
 */
using DorvaTor.View.COMMON.HELPERS;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace DorvaTor.View.PRZEWOZNIK.DHL24.VIEW
{
    public partial class PlatnicyDhl24View : UserControl
    {
        public PlatnicyDhl24View()
        {
            InitializeComponent();
        }

        private void DgKolekcja_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgKolekcja, e);
        }
    }
}
