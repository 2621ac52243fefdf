/*
 * Code-behind for a user control whose only logic refits the DgKodyKreskowe grid each time its
 * items source changes.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.Model;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;

namespace DorvaTor.View.KODY_KRESKOWE
{
    /// <summary>
    /// Interaction logic for EdycjaKodowRodzajuView.xaml
    /// </summary>
    public partial class EdycjaKodowRodzajuView : UserControl
    {
        public EdycjaKodowRodzajuView()
        {
            InitializeComponent();
        }

        

        /// <summary>
        /// Runs on every items-source change, so the helper's fit is redone for the newly loaded
        /// rows.
        /// </summary>
        private void DgKodyKreskowe_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            GridControllHelpers.BestFit(DgKodyKreskowe);
        }
    }
}
