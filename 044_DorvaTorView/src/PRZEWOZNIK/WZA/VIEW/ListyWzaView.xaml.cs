using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.WZA.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.WZA.VIEW
{
    /// <summary>
    /// Class ListyWzaView.
    /// Implements the <see cref="System.Windows.Controls.UserControl" />
    /// Implements the <see cref="System.Windows.Markup.IComponentConnector" />
    /// Implements the <see cref="System.Windows.Markup.IStyleConnector" />
    /// </summary>
    /// <seealso cref="System.Windows.Controls.UserControl" />
    /// <seealso cref="System.Windows.Markup.IComponentConnector" />
    /// <seealso cref="System.Windows.Markup.IStyleConnector" />
    public partial class ListyWzaView : UserControl
    {

        /// <summary>
        /// The layout
        /// </summary>
        private const string LAYOUT = "dgWzaListy.xml";

        /// <summary>
        /// The vm
        /// </summary>
        private ListyWzaViewModel _vm;

        /// <summary>
        /// Initializes a new instance of the <see cref="ListyWzaView" /> class.
        /// </summary>
        /// <param name="vm">The vm.</param>
        public ListyWzaView(ListyWzaViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            DataContext = vm;
            // Runs after InitializeComponent, which is what creates dgWzaListy. The restored
            // layout overrides any column settings declared in XAML. It uses the same file name
            // that the save button writes.
            GridControllHelpers.RestoreLayout(dgWzaListy, LAYOUT);
        }

        /// <summary>
        /// Gets or sets a value indicating whether [czy zaznaczone wszystkie].
        /// </summary>
        /// <value><c>true</c> if [czy zaznaczone wszystkie]; otherwise, <c>false</c>.</value>
        public bool CzyZaznaczoneWszystkie { get; set; }


        /// <summary>
        /// Handles the OnClick event of the BZapiszLayout control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            // Overwrites the stored layout with the grid's current columns. The constructor
            // restores it from the same file on the next creation.
            GridControllHelpers.SaveLayout(dgWzaListy, LAYOUT);
        }

        /// <summary>
        /// Handles the OnCurrentColumnChanged event of the DgWzaListy control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CurrentColumnChangedEventArgs"/> instance containing the event data.</param>
        private void DgWzaListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            // Delegated to a shared helper so that checkbox cells behave the same way in every
            // courier grid.
            GridControllHelpers.ZaznaczalnyCheckbox(dgWzaListyTableView, e);
        }

        /// <summary>
        /// Handles the OnEndSorting event of the DgWzaListy control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void DgWzaListy_OnEndSorting(object sender, RoutedEventArgs e)
        {
            // After a sort the visible order changes, so the old marks would no longer match what
            // the user saw. Both the header flag and every item's mark are cleared here. The
            // property raises no change notification, so a control bound to it may keep showing
            // its old state.
            CzyZaznaczoneWszystkie= false;
            // Only items in WyswietloneListy are cleared. Items outside that collection keep their
            // Zaznaczony value.
            foreach (var item in _vm.WyswietloneListy)
            {
                item.Zaznaczony = false;
            }
        }

        /// <summary>
        /// Handles the EditValueChanged event of the ZaznaczoneWszystkie control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EditValueChangedEventArgs" /> instance containing the event data.</param>
        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            // Passes the flag's current value. This assumes the binding has already pushed the new
            // checkbox state into CzyZaznaczoneWszystkie before this handler runs.
            GridControllHelpers.ZaznaczWidoczne(dgWzaListy, CzyZaznaczoneWszystkie);
        }
        private void DgWzaListy_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // Fills the unbound ordinal column on request. The sender is cast to GridControl, so
            // this handler must only be wired to a grid.
            GridControllHelpers.OdswiezLiczbePorzadkowa((GridControl) sender, e);
        }
    }
}
