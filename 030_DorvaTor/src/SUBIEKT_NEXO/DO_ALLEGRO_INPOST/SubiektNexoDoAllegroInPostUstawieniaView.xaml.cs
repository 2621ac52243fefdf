/*
 * Code-behind for the settings view; its constructor only calls InitializeComponent to build the
 * UserControl from its XAML, leaving layout and bindings to the markup.
 */
using DevExpress.Xpf.CodeView;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.DO_ALLEGRO_INPOST
{
    /// <summary>
    /// Interaction logic for SubiektNexoDoAllegroInPostUstawieniaView.xaml
    /// </summary>
    public partial class SubiektNexoDoAllegroInPostUstawieniaView : UserControl
    {
        public SubiektNexoDoAllegroInPostUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
