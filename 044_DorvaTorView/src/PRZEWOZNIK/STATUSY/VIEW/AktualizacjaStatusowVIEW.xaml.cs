/*
 * Code-behind for the status update window, a DevExpress DXWindow that takes its view model as its
 * data context.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.STATUSY.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.STATUSY.VIEW
{
    /// <summary>
    /// Interaction logic for AktualizacjaStatusowVIEW.xaml
    /// </summary>
    public partial class AktualizacjaStatusowVIEW : DXWindow
    {
        public AktualizacjaStatusowVIEW(AktualizacjaStatusowViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
