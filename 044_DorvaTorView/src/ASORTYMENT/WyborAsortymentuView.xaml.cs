/*
 * Window for choosing an assortment item; it places a list view built on the view model's
 * ListaAsortymentow into its grid and binds itself to that view model.
 */
using DorvaTor.Model.HISTORIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.Model.SLOWNIKI;

namespace DorvaTor.View.ASORTYMENT
{
    /// <summary>
    /// Interaction logic for WyborAsortymentuView.xaml
    /// </summary>
    public partial class WyborAsortymentuView : DevExpress.Xpf.Core.DXWindow
    {
        public WyborAsortymentuView(WyborAsortymentuViewModel vm)
        {
            InitializeComponent();

            var lista = new ListaAsortymentowView(vm.ListaAsortymentow);
            gridListaAsortymentow.Children.Add(lista);

            this.DataContext = vm;
        }
    }
}
