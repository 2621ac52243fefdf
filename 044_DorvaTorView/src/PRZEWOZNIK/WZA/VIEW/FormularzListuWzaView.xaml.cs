using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.PRZEWOZNIK.WZA.VIEWMODEL;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.DPD.VIEW;

namespace DorvaTor.View.PRZEWOZNIK.WZA.VIEW
{
    /// <summary>
    /// Class FormularzListuWzaView.
    /// Implements the <see cref="DorvaTor.View.COMMON.BASE.FormularzListuViewBase" />
    /// Implements the <see cref="System.Windows.Markup.IComponentConnector" />
    /// </summary>
    /// <seealso cref="DorvaTor.View.COMMON.BASE.FormularzListuViewBase" />
    /// <seealso cref="System.Windows.Markup.IComponentConnector" />
    public partial class FormularzListuWzaView : FormularzListuViewBase
    {


        /// <summary>
        /// Initializes a new instance of the <see cref="FormularzListuWzaView"/> class.
        /// </summary>
        public FormularzListuWzaView()
        {
            InitializeComponent();
            // Sender and pickup panels start collapsed. A pixel width of zero is the marker the
            // toggle handlers read as "hidden".
            ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
            ColumnMiejscePodjecia.Width = new GridLength(0, GridUnitType.Pixel);

            // Recipient and services share the space 3:4. An opened side panel later takes 2 stars
            // from this total.
            ColumnOdbiorca.Width = new GridLength(3, GridUnitType.Star);
            ColumnUslugi.Width = new GridLength(4, GridUnitType.Star);

            this.Loaded += Zaladowane;
        }

        /// <summary>
        /// Zaladowanes the specified sender.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void Zaladowane(object sender, RoutedEventArgs e)
        {
            // A hard cast, so it throws if the DataContext is not a FormularzListuWzaViewModel
            // when Loaded fires. Setting the DataContext after load does not re-run this.
            var vm = (FormularzListuWzaViewModel)this.DataContext;
            if (vm.CzyNoweAPI)
            {
                // Only the new API path relabels these toggles. Otherwise the texts set in XAML
                // stay.
                tbNadawca.Content = "NADAWCA";
                tbMiejscePodjecia.Content = "ADRES PODJĘCIA";
            }
            // Focus is set before the fields are registered, so the cursor starts in the packaging
            // code box.
            TxtKodOpakowania.Focus();
            PrzypiszPolaFormularza(
                TxtKodOpakowania,
                DgPaczkiWzaTableView,
                TxtNadawcaFirma,
                TxtOdbiorcaFirma,
                CbUslugi,
                TxtKomunikat,
                vm.WyswietlonyList
            );

            PrzypiszSkroty();
        }

        /// <summary>
        /// Handles the OnClick event of the ToggleButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void TbNadawca_OnClick(object sender, RoutedEventArgs e)
        {
            // Sender and pickup panels are mutually exclusive. Opening one always collapses the
            // other first.
            ColumnMiejscePodjecia.Width = new GridLength(0, GridUnitType.Pixel);
            // Pixel units mean the panel is collapsed, so it is opened at 2 stars. Any star width
            // means it is open, so it is closed again.
            if (ColumnNadawca.Width.GridUnitType == GridUnitType.Pixel)
            {
                ColumnNadawca.Width = new GridLength(2, GridUnitType.Star);
            }
            else
            {
                ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
            }
        }

        /// <summary>
        /// Handles the OnClick event of the ToggleButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void TbMiejscePodjecia_OnClick(object sender, RoutedEventArgs e)
        {
            // Mirrors the sender toggle, collapsing the sender column before switching this one.
            ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
            if (ColumnMiejscePodjecia.Width.GridUnitType == GridUnitType.Pixel)
            {
                ColumnMiejscePodjecia.Width = new GridLength(2, GridUnitType.Star);
            }
            else
            {
                ColumnMiejscePodjecia.Width = new GridLength(0, GridUnitType.Pixel);
            }
        }

        private void DgPaczkiWza_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // Sender is cast to GridControl, so this handler must only be attached to a grid's
            // unbound column event.
            GridControllHelpers.OdswiezLiczbePorzadkowa((GridControl) sender, e);
        }
    }
}
