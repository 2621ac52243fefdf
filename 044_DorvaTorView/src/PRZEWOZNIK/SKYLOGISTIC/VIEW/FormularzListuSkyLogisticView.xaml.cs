/*
 * Code-behind for the Sky Logistic list form. It fills the ordinal-number column of the goods grid
 * and sizes that grid's columns to their contents once it has loaded.
 */
using System.Windows;
using System.Windows.Controls;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC.VIEWMODEL;
using DevExpress.Xpf.Grid;
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC.VIEW
{
    /// <summary>
    /// Interaction logic for FormularzListuSkyLogisticView.xaml
    /// </summary>
    public partial class FormularzListuSkyLogisticView : UserControl
    {
        public FormularzListuSkyLogisticView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called for each unbound cell, and the shared helper writes the row's ordinal number.
        /// </summary>
        private void DgListaTowarowaSkyLogistic_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(dgListaTowarowaSkyLogistic, e);
        }

        /// <summary>
        /// The cast assumes the grid uses a TableView. Best-fit runs once, at load, not when rows
        /// change later.
        /// </summary>
        private void DgListaTowarowaSkyLogistic_OnLoaded(object sender, RoutedEventArgs e)
        {
            ((TableView)dgListaTowarowaSkyLogistic.View).BestFitColumns();
        }
    }
}
