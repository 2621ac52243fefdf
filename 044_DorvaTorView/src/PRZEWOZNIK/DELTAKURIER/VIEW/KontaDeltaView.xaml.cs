/*
 * Window that loads its XAML and binds to the passed KontaDeltaViewModel.
 */
using DorvaTor.View.PRZEWOZNIK.DELTAKURIER.VIEWMODEL;
using DevExpress.Xpf.Core;

namespace DorvaTor.View.PRZEWOZNIK.DELTAKURIER.VIEW
{
    public partial class KontaDeltaView : DXWindow
    {
        public KontaDeltaView(KontaDeltaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
