/*
 * A DevExpress window bound to the FedEx conversion settings view model passed to its constructor.
 */
using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_NEXO.DO_FEDEX
{
    public partial class UstawieniaDokumentSnDoFedExView : DXWindow
    {
        public UstawieniaDokumentSnDoFedExView(UstawieniaDokumentSnDoFedExViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
