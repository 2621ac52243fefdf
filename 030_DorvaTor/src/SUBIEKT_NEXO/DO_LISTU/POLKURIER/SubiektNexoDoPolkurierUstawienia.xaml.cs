/*
 * Code-behind for the settings view; it only loads the markup-defined component tree.
 */
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.POLKURIER
{
    public partial class SubiektNexoDoPolkurierUstawieniaView : UserControl
    {
        public SubiektNexoDoPolkurierUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
