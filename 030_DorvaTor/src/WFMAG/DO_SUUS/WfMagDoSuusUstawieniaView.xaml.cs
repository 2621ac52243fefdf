/*
 * Code-behind for a WPF user control; its constructor only calls InitializeComponent, which builds
 * the controls declared in the matching XAML.
 */
using System.CodeDom.Compiler;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DorvaTor.WFMAG.DO_SUUS
{
    /// <summary>
    /// Logika interakcji dla klasy WfMagDoSuusUstawieniaView.xaml
    /// </summary>
    public partial class WfMagDoSuusUstawieniaView : UserControl
    {
        public WfMagDoSuusUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
