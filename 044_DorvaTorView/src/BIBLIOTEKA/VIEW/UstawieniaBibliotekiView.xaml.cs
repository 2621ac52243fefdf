using DevExpress.Xpf.Core;

namespace DorvaTor.View.BIBLIOTEKA.VIEW
{
    public partial class UstawieniaBibliotekiView : DXWindow
    {
        /// <summary>
        /// The view model is set as DataContext only after InitializeComponent, so bindings resolve
        /// against it.
        /// </summary>
        public UstawieniaBibliotekiView(UstawieniaBibliotekiViewModel vm)
        {
            InitializeComponent();

            DataContext = vm;
        }
    }
}
