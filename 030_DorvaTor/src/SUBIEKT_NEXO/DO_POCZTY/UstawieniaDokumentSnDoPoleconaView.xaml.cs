/*
 * A DevExpress window that builds its own UstawieniaDokumentSnDoPoleconaViewModel and binds to it.
 */
using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    public partial class UstawieniaDokumentSnDoPoleconaView : DXWindow
    {
        public UstawieniaDokumentSnDoPoleconaView()
        {
            InitializeComponent();
            DataContext = new UstawieniaDokumentSnDoPoleconaViewModel();
        }
    }
}
