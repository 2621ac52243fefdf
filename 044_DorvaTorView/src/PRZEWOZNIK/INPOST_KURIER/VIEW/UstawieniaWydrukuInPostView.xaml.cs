/*
 * Window that only loads its XAML and sets no DataContext of its own.
 */
using DevExpress.Xpf.Core;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaWydrukuInPostView.xaml
    /// </summary>
    public partial class UstawieniaWydrukuInPostView : DXWindow
    {
        public UstawieniaWydrukuInPostView()
        {
            InitializeComponent();
        }
    }
}
