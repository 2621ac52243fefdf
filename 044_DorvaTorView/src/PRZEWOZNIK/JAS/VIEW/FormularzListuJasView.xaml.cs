/*
 * Code-behind of the JAS shipment form view. Beyond loading its XAML, it only refills the package
 * grid's unbound ordinal-number column through a shared grid helper.
 */
using System.Windows;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.PRZEWOZNIK.JAS.VIEW
{
    public partial class FormularzListuJasView : UserControl
    {
        public FormularzListuJasView()
        {
            InitializeComponent();
        }

        private void DgJasPaczki_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgJasPaczki, e);
        }
    }
}
