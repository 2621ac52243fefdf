/*
 * Code-behind for the modal list form. It takes its view model as DataContext so the XAML bindings
 * resolve against it. It fills the parcel grid's ordinal number column through a shared helper
 * whenever the grid asks for unbound column data.
 */
using System.Windows;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.INNY_PRZEWOZNIK.VIEW;

namespace DorvaTor.View.PRZEWOZNIK.INNY_PRZEWOZNIK.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy FormularzListuInnegoPrzewoznikaView.xaml
    /// </summary>
    public partial class FormularzListuInnegoPrzewoznikaView : DXWindow
    {
        public FormularzListuInnegoPrzewoznikaView(FormularzListuInnegoPrzewoznikaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }

        private void DgPodpaczki_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgPodpaczki, e);
        }
    }
}
