/*
 * Code-behind for a DevExpress window that builds itself from markup and takes its
 * PodpaczkiVIEWModel through the constructor as its data context.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.FEDEX.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.VIEW
{
    /// <summary>
    /// Interaction logic for PodpaczkiVIEW.xaml
    /// </summary>
    public partial class PodpaczkiVIEW : DXWindow
    {
        public PodpaczkiVIEW(PodpaczkiVIEWModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
