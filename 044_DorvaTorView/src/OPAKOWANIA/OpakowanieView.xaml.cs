/*
 * Code-behind for the single-packaging view; it only builds the XAML-defined component tree.
 */
using System.Windows.Controls;
using DevExpress.Xpf.LayoutControl;
using DorvaTor.View.COMMON;

namespace DorvaTor.View.OPAKOWANIA
{
    public partial class OpakowanieView : UserControl
    {
        public OpakowanieView()
        {
            InitializeComponent();
        }
    }
}
