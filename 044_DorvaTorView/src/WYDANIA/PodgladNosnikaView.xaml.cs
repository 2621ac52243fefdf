/*
 * Code-behind for a WPF user control with two DevExpress grids. Whenever either grid receives a
 * new items source, the shared BestFit helper is called on that grid.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.WYDANIA
{
    public partial class PodgladNosnikaView : UserControl
    {
        /// <summary>
        /// InitializeComponent assigns the XAML-named fields, so DgRozliczeniaOgolne and
        /// DgDokumenty are usable only after it runs.
        /// </summary>
        public PodgladNosnikaView()
        {
            InitializeComponent();
        }

        private void DgRozliczeniaOgolne_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            GridControllHelpers.BestFit(DgRozliczeniaOgolne);
        }

        private void DgDokumenty_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            GridControllHelpers.BestFit(DgDokumenty);
        }
    }
}
