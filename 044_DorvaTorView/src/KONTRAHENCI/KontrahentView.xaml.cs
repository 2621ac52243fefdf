using DevExpress.Xpf.Core;

namespace DorvaTor.View.KONTRAHENCI
{
    /// <summary>
    /// Okno kontrahenta.
    /// </summary>
    public partial class KontrahentView : DXWindow
    {
        /// <summary>
        /// Konstruktor okna.
        /// </summary>
        /// <param name="vm">Viewmodel okna.</param>
        public KontrahentView(KontrahentViewModel vm)
        {
            InitializeComponent();
            // The address list gets vm.ListaAdresowVM directly as its own view model, separate
            // from the window's DataContext.
            gridAdresy.Children.Add(new ListaAdresowView(vm.ListaAdresowVM));
            DataContext = vm;

        }
    }
}
