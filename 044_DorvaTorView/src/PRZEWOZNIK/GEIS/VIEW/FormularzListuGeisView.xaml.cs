/*
 * Window for editing a GEIS list, bound to the view model it is given. It numbers the rows of the
 * Parcel and Cargo sub-package grids and recalculates a sub-package's volume when one of its
 * dimensions is edited.
 */
using System.Windows.Media.TextFormatting;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
using System.Windows.Controls;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.GEIS.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.GEIS.VIEW
{
    public partial class FormularzListuGeisView : DXWindow
    {
        public FormularzListuGeisView(FormularzListuGeisViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }

        /// <summary>
        /// Fills the unbound ordinal column of the Parcel grid through the shared helper.
        /// </summary>
        private void DgPodpaczkiParcel_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgPodpaczkiParcel, e);
        }
        
        /// <summary>
        /// The same helper numbers the Cargo grid.
        /// </summary>
        private void DgPodpaczkiCargo_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgPodpaczkiCargo, e);
        }

        private void GridViewBase_OnCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Only edits to length, width or height trigger a recalculation; edits to other
            // columns leave Objetosc as it is.
            if (e.Column.FieldName == "Dlugosc" || e.Column.FieldName == "Szerokosc" ||
                e.Column.FieldName == "Wysokosc")
            {
                // The cast assumes every edited row is a PodpaczkaGeis.
                PodpaczkaGeis podpaczkaGeis = (PodpaczkaGeis) e.Row;
                podpaczkaGeis.Objetosc = ObliczanieObjetosciGeis.Oblicz(podpaczkaGeis.Dlugosc, podpaczkaGeis.Szerokosc, podpaczkaGeis.Wysokosc);
            }
        }
    }
}
