/*
 * Window for ordering a GEIS courier, using the view model it receives as its DataContext.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.GEIS.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.GEIS.VIEW
{
    /// <summary>
    /// Interaction logic for ZamowienieKurieraGeisView.xaml
    /// </summary>
    public partial class ZamowienieKurieraGeisView : DXWindow
    {
        public ZamowienieKurieraGeisView(ZamowienieKurieraGeisViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
