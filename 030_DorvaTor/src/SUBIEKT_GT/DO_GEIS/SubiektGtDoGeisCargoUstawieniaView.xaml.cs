/*
 * Code-behind for a WPF user control whose constructor only loads the layout defined in XAML
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.DO_GEIS
{
    /// <summary>
    /// Interaction logic for SubiektGtDoGeisCargoUstawieniaView.xaml
    /// </summary>
    public partial class SubiektGtDoGeisCargoUstawieniaView : UserControl
    {
        public SubiektGtDoGeisCargoUstawieniaView()
        {
            this.InitializeComponent();
        }
    }
}
