/*
 * Code-behind for the modal shipment form. It takes the caller's view model as its data context,
 * so the caller reads the edited list and the skip flag back from the same object after ShowDialog
 * returns. The ordinal column of the sub-package grid is filled by a shared helper. Each committed
 * row edit recalculates that sub-package's totals.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.PEKAES.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.PEKAES.VIEW
{
    public partial class FormularzListuPekaesView : DXWindow
    {
        #region Constructors

        public FormularzListuPekaesView(FormularzListuPekaesViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }

        #endregion 
        
        #region Methods     
               
        #region UnboundColumns

        private void DgPaczkiPekaes_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // The ordinal column has no bound property, so the helper supplies its value for each
            // requested cell.
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgPaczkiPekaes, e);
        }

        #endregion

        #region Przeliczanie wartości całkowitej sztuczek dla paczki

        /// <summary>
        /// The cast assumes every grid row is a PodpaczkaPekaes, and totals are recalculated only
        /// after a row edit is committed.
        /// </summary>
        private void GridViewBase_OnRowUpdated(object sender, RowEventArgs e)
        {
            ((PodpaczkaPekaes)e.Row).PrzeliczWartosciCalkowite();
        }

        #endregion

        #endregion
    }
}
