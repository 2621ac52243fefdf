/*
 * Code-behind for the DPD shipment form: it sets the initial column layout, then once loaded
 * focuses the package code box and hands the key fields to the base class for shortcuts.
 */
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.HELPERS;
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.DPD.VIEW {
    public partial class FormularzListuDPDView : FormularzListuViewBase {
        public FormularzListuDPDView() {
            InitializeComponent();
            // The sender column starts collapsed at zero pixels, and the recipient and services
            // columns split the rest in a 3:4 ratio.
            ColumnNadawca.Width = new System.Windows.GridLength(0, System.Windows.GridUnitType.Pixel);
            ColumnOdbiorca.Width = new System.Windows.GridLength(3, System.Windows.GridUnitType.Star);
            ColumnUslugi.Width = new System.Windows.GridLength(4, System.Windows.GridUnitType.Star);
            this.Loaded += Zaladowane;
        }

        private void Zaladowane(object sender, System.Windows.RoutedEventArgs e) {
            TxtKodOpakowania.Focus();
            // Runs after Loaded, when the named controls exist.
            PrzypiszPolaFormularza(TxtKodOpakowania, DgPaczkiDpdTableView, TxtNazwaNadawcy, TxtNazwaOdbiorcy, TxtNumerReferencyjny);
            PrzypiszSkroty();
        }

        private void DgPodpaczki_OnCustomUnboundColumnData(object sender, DevExpress.Xpf.Grid.GridColumnDataEventArgs e) {
            GridControllHelpers.OdswiezLiczbePorzadkowa(dgPodpaczki, e);
        }

        #region PRZwlaczanieWylaczanieNadawcy

        private void TbNadawca_OnClick(object sender, System.Windows.RoutedEventArgs e) {
            // A pixel width marks the hidden state, so this shows the sender at 2 star; otherwise
            // the column collapses back to zero.
            if(ColumnNadawca.Width.GridUnitType == System.Windows.GridUnitType.Pixel) {
                ColumnNadawca.Width = new System.Windows.GridLength(2, System.Windows.GridUnitType.Star);
                return;
            } else {
                ColumnNadawca.Width = new System.Windows.GridLength(0, System.Windows.GridUnitType.Pixel);
            }
        }
        #endregion
    }
}
