/*
 * Code-behind for a scanning screen. The code text box takes focus as soon as the control is
 * built, and pressing Enter hands its text to SkanowanieOpakowanViewModel, then clears and
 * refocuses the box for the next scan. The DgOpakowania grid's unbound column requests and item
 * source changes are passed to GridControllHelpers.
 */
using System.Windows.Controls;
using System.Windows.Input;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.OPAKOWANIA
{
    /// <summary>
    /// Interaction logic for SkanowanieOpakowanView.xaml
    /// </summary>
    public partial class SkanowanieOpakowanView : UserControl
    {
        #region Constructors

        public SkanowanieOpakowanView()
        {
            InitializeComponent();

            TxtSkanowanyKod.Focus();
        }

        #endregion

        #region EventHandlers

        private void TxtSkanowanyKod_OnKeyUp(object sender, KeyEventArgs e)
        {
            var dataContext = (SkanowanieOpakowanViewModel)DataContext;

            // Only Enter triggers a scan. The text is cleared and refocused even when
            // CanSkanujOpakowanieExecute rejects blank input, so after every Enter the box is
            // ready for the next code.
            if (e.Key != Key.Return)
            {
                return;
            }

            if (dataContext.CanSkanujOpakowanieExecute(TxtSkanowanyKod.Text))
            {
                dataContext.SkanujOpakowanieExecute(TxtSkanowanyKod.Text);
            }

            TxtSkanowanyKod.Text = string.Empty;

            TxtSkanowanyKod.Focus();
        }

        private void DgOpakowania_OnCustomUnboundColumnData(object sender, DevExpress.Xpf.Grid.GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgOpakowania, e);
        }

        private void DgOpakowania_OnItemsSourceChanged(object sender, DevExpress.Xpf.Grid.ItemsSourceChangedEventArgs e)
        {
            GridControllHelpers.BestFit(DgOpakowania);
        }

        #endregion
    }
}
