/*
 * Code-behind that shows the editor for whichever warehouse-operation setting is selected. Two
 * grids drive it: one lists settings applied before a stock change and one lists settings applied
 * after it. Each grid's selection handler asks the view model for a control to show for its
 * selected item, then places that control in the single shared panel. Whichever grid changed
 * selection last decides what the panel shows.
 */
using System.Windows;
using System.Windows.Controls;

using DorvaTor.Model.COMON;
using static DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DevExpress.XtraReports.UI;
using DorvaTor.View.MAGAZYN.OPERACJE;

using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.Model;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.MAGAZYN.OPERACJE
{
    /// <summary>
    /// Interaction logic for UstawieniaOperacjiMagazynowychView.xaml
    /// </summary>
    public partial class UstawieniaOperacjiMagazynowychView : UserControl
    {
        public UstawieniaOperacjiMagazynowychView()
        {
            InitializeComponent();
        }

       

        /// <summary>
        /// The DataContext must be an UstawieniaOperacjiMagazynowychViewModel. Any other type
        /// throws InvalidCastException, and a null DataContext throws when WyswietlUstawienia is
        /// called.
        /// </summary>
        private void DgMagazynUstawieniaOperacjiPrzedZmianaStanu_OnSelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            var vm = (UstawieniaOperacjiMagazynowychViewModel)this.DataContext;
            var ctr = vm.WyswietlUstawienia(vm.WybraneUstawieniePrzedZmianaStanu);

            // The panel is cleared before the null check, so a null control from the view model
            // leaves the panel empty rather than showing the old editor.
            this.stcUstawieniaWybranejOperacji.Children.Clear();

            if (ctr != null)
                stcUstawieniaWybranejOperacji.Children.Add(ctr);
        }

        /// <summary>
        /// Same steps as the other handler, but it reads the setting selected on the
        /// after-stock-change side.
        /// </summary>
        private void DgMagazynUstawieniaOperacjiPoZmianieStanu_OnSelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            var vm = (UstawieniaOperacjiMagazynowychViewModel)this.DataContext;
            var ctr = vm.WyswietlUstawienia(vm.WybraneUstawieniePoZmianeStanu);

            this.stcUstawieniaWybranejOperacji.Children.Clear();

            if (ctr != null)
                stcUstawieniaWybranejOperacji.Children.Add(ctr);
        }
    }
}
