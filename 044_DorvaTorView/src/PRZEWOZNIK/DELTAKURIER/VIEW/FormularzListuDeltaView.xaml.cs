/*
 * Window for the Delta waybill form, bound to the view model it is given. The sub-parcel grid gets
 * its unbound column values from GridControllHelpers.OdswiezLiczbePorzadkowa.
 */
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.DELTAKURIER.VIEWMODEL;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Core;

namespace DorvaTor.View.PRZEWOZNIK.DELTAKURIER.VIEW
{
    public partial class FormularzListuDeltaView : DXWindow  
    {
        #region CONSTRUCTOR
        public FormularzListuDeltaView(FormularzListuDeltaViewModel vm)
        {
			
            InitializeComponent();
            DataContext = vm;
        }
        #endregion

        #region EVENTS HANDLERS
        private void DgPodpaczki_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgPodpaczki, e);
        }
        #endregion
    }
}
