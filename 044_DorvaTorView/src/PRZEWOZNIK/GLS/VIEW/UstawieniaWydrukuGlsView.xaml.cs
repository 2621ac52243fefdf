/*
 * Code-behind for the GLS print-settings DevExpress window; it only loads its XAML.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Core;

namespace DorvaTor.View.PRZEWOZNIK.GLS.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaWydrukuGlsView.xaml
    /// </summary>
    public partial class UstawieniaWydrukuGlsView : DXWindow
    {
        public UstawieniaWydrukuGlsView()
        {
            InitializeComponent();
        }
    }
}
