/*
 * Code-behind for the service-choice settings view; its constructor only builds the markup-defined
 * controls.
 */
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.POLKURIER
{
    public partial class SubiektNexoDoPolkurierWyborUslugiUstawieniaView : UserControl
    {
        public SubiektNexoDoPolkurierWyborUslugiUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
