/*
 * Code-behind for a user control that loads its XAML and passes the DgWarunkiPunktacji grid's
 * unbound column data requests to GridControllHelpers.OdswiezLiczbePorzadkowa.
 */
using System.Windows.Controls;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.MAGAZYN.PRIORYTET
{
    /// <summary>
    /// Interaction logic for UstawieniaPriorytetuPoKolumnachView.xaml
    /// </summary>
    public partial class UstawieniaPriorytetuPoKolumnachView : UserControl
    {
        #region Constructors

        public UstawieniaPriorytetuPoKolumnachView()
        {
            InitializeComponent();
        }

        #endregion

        #region EventHandler

        /// <summary>
        /// Wired to the grid's unbound column event; the grid is passed along with e so the helper
        /// acts on this control's data.
        /// </summary>
        private void DgWarunkiPunktacji_OnCustomUnboundColumnData(object sender, DevExpress.Xpf.Grid.GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgWarunkiPunktacji, e);
        }

        #endregion
    }
}
