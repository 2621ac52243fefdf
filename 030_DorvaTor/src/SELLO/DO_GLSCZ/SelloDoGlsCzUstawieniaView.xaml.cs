/*
 * Code-behind for a DevExpress settings window; the constructor only loads the XAML-defined
 * layout.
 */
using System.Windows;

namespace DorvaTor.SELLO.DO_GLSCZ
{
    /// <summary>
    /// Interaction logic for SelloDoGlsCzUstawieniaView.xaml
    /// </summary>
    public partial class SelloDoGlsCzUstawieniaView : DevExpress.Xpf.Core.DXWindow
    {
        public SelloDoGlsCzUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
