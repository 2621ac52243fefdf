/*
 * Code-behind for the settings view; its constructor only calls InitializeComponent, which builds
 * the controls declared in XAML.
 */
using System.Windows.Controls;

namespace DorvaTor.SELLO.DO_UPS
{
    /// <summary>
    /// Interaction logic for SelloDoUpsAccessPointUstawieniaView.xaml
    /// </summary>
    public partial class SelloDoUpsAccessPointUstawieniaView : UserControl
    {
        public SelloDoUpsAccessPointUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
