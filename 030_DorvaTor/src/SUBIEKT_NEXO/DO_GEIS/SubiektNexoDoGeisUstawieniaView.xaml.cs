/*
 * Another WPF user control code-behind; its constructor only calls InitializeComponent, which
 * builds the controls declared in its XAML.
 */
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.DO_GEIS
{
    /// <summary>
    /// Interaction logic for SubiektNexoDoGeisUstawieniaView.xaml
    /// </summary>
    public partial class SubiektNexoDoGeisUstawieniaView : UserControl
    {
        public SubiektNexoDoGeisUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
