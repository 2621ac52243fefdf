/*
 * A DevExpress window whose data context is the view model its caller passes in.
 */
using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    public partial class UstawieniaDokumentSNDoBiznesowaView : DXWindow
    {
        public UstawieniaDokumentSNDoBiznesowaView(UstawieniaDokumentSNDoBiznesowaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
