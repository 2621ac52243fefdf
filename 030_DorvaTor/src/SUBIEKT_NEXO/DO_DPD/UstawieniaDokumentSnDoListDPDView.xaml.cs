/*
 * A DevExpress window whose bindings resolve against the DPD settings view model given by the
 * caller.
 */
using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_NEXO.DO_DPD
{
    public partial class UstawieniaDokumentSnDoListDPDView : DXWindow
    {
        public UstawieniaDokumentSnDoListDPDView(UstawieniaDokumentSnDoListDPDViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
