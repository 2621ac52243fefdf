/*
 * Code-behind for a shipment form that shows either the sender or the recipient column beside a
 * services column. The constructor starts with the sender column collapsed and the click handler
 * swaps the two. Once the view has loaded, it passes its key controls and the view model's
 * displayed shipment to the base class.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.OLZA
{
    public partial class FormularzListuOlzaView : FormularzListuViewBase
    {
        public FormularzListuOlzaView()
        {
            InitializeComponent();
            // A zero-pixel width hides the sender column. Pixel is used only for this collapsed
            // state, and the click handler reads it back as the toggle's state.
            ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
            ColumnOdbiorca.Width = new GridLength(4, GridUnitType.Star);
            ColumnUslugi.Width = new GridLength(4, GridUnitType.Star);
            TbNadawca.IsChecked = false;
            Loaded += Zaladowane;
        }

        private void Zaladowane(object sender, RoutedEventArgs e)
        {
            // DataContext must already be a FormularzListuOlzaViewModel when Loaded fires, because
            // both the direct cast and the later vm.WyswietlonyList access depend on it.
            var vm = (FormularzListuOlzaViewModel) DataContext;
            TxtOdbiorcaImie.Focus();
            PrzypiszPolaFormularza(null, null, TxtNadawcaNazwaFirmy, TxtOdbiorcaImie, CbTypPrzesylki, TxtKomunikat, vm.WyswietlonyList);
            PrzypiszSkroty();
        }

        private void TbNadawca_OnClick(object sender, RoutedEventArgs e)
        {
            // Pixel means the sender column is hidden, so this branch shows it and collapses the
            // recipient column. The else branch restores the starting layout, and IsChecked is set
            // to match in both cases.
            if (ColumnNadawca.Width.GridUnitType == GridUnitType.Pixel)
            {
                ColumnNadawca.Width = new GridLength(4, GridUnitType.Star);
                ColumnOdbiorca.Width = new GridLength(0, GridUnitType.Pixel);
                TbNadawca.IsChecked = true;
            }
            else
            {
                ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
                ColumnOdbiorca.Width = new GridLength(4, GridUnitType.Star);
                TbNadawca.IsChecked = false;
            }
        }
    }

}
