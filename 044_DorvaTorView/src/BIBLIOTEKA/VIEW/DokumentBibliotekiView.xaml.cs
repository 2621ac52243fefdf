/*
 * Dialog window that shows one library document, bound to the view model passed into its
 * constructor.
 */
using DevExpress.Xpf.Core;

namespace DorvaTor.View.BIBLIOTEKA.VIEW
{
    public partial class DokumentBibliotekiView : DXWindow
    {
        public DokumentBibliotekiView(DokumentBibliotekiViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
