using System.Windows;
using System.Windows.Controls;

using DorvaTor.Model.COMON;
using DorvaTor.View.COMMON.WPF.NaszeKontrolki.SELEKTOR_TOWAROW;
using static DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia;
using static DorvaTor.ModelSTD.COMON.ENUM.FormatStringu;
using DorvaTor.Model.LogiWewnetrzne;
using DorvaTor.ModelSTD.TOWAR;
using DorvaTor.View.COMMON.BINDOWALNEDANE;
using DorvaTor.Model.BazaEF;
using DorvaTor.View.COMMON.NOTYFIKACJE;
using DevExpress.Xpf.Bars;
using DorvaTor.View.COMMON.WPF.NaszeKontrolki;
using DevExpress.Xpf.LayoutControl;
using DorvaTor.View.COMMON.WPF;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON.WYSZUKIWANIE;
using DorvaTor.ModelSTD.COMMON.DANE_DO_WYSZUKIWANIA;
using DorvaTor.ModelSTD.COMMON.WYSZUKIWANIEEDYCJA.WYSZUKIWANIE;
using static DorvaTor.ModelSTD.COMMON.WYSZUKIWANIEEDYCJA.WYSZUKIWANIE.Predykaty;
using DorvaTor.View.COMMON.WPF.KONTENERY_USTAWIEN_OGOLNYCH;
using DorvaTor.Model.WSPOLNE;
using DorvaTor.Model.WYGLAD;
using DorvaTor.View.COMMON.WPF.NaszeKontrolki.NASZA_TABELA;
using DorvaTor.Model.WYDRUKI;
using DevExpress.Xpf.Grid.ModelTree;
using DorvaTor.Model.KONFIGURACJE.BAZA_KRAJOW;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Model.CENNIK;
using DorvaTor.ModelSTD.SPRZEDAZ;
using DorvaTor.View.COMMON.DODATKI;
using DorvaTor.ModelSTD.COMMON.EVENTS;
using DorvaTor.ModelSTD.WSPOLNE.EventArgs;
using DorvaTor.ModelSTD.SPRZEDAZ.WYSYLKA.ENUMS;
using DorvaTor.Model.WSPOLNE.ZESTAW_KURIEROW;
using DorvaTor.ModelSTD.WSPOLNE.INTERFEJSY;
using DorvaTor.Model.WYSYLKA.PRZYGOTOWANIE_DO_WYSYLKI;
using DorvaTor.ModelSTD.WSPOLNE;
using DevExpress.XtraReports.UI;
using DorvaTor.View.MAGAZYN.OPERACJE;

using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.View.SKANOWANIE.DEFINICJIE;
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

       

        private void DgMagazynUstawieniaOperacjiPrzedZmianaStanu_OnSelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            // DataContext must be UstawieniaOperacjiMagazynowychViewModel, or this cast throws
            // InvalidCastException.
            var vm = (UstawieniaOperacjiMagazynowychViewModel)this.DataContext;
            // The item is read from the view model, not from e. This relies on the TwoWay
            // SelectedItem binding writing to this same property.
            var ctr = vm.WyswietlUstawienia(vm.WybraneUstawieniePrzedZmianaStanu);

            // Both grids share this panel. Clearing it first means it holds the settings of only
            // the latest selection from either grid.
            this.stcUstawieniaWybranejOperacji.Children.Clear();

            // A null control leaves the panel empty.
            if (ctr != null)
                stcUstawieniaWybranejOperacji.Children.Add(ctr);
        }

        /// <summary>
        /// Same as the handler above, but for the grid of operations after the stock change.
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
