/*
 * Code-behind for a DXWindow whose constructor only loads the content defined in its XAML.
 */
using DevExpress.Xpf.Core;

namespace DorvaTor.View.PRZEWOZNIK.PEKAES.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaWydrukuPekaesView.xaml
    /// </summary>
    public partial class UstawieniaWydrukuPekaesView : DXWindow
    {
        public UstawieniaWydrukuPekaesView()
        {
            InitializeComponent();
        }
    }
}
