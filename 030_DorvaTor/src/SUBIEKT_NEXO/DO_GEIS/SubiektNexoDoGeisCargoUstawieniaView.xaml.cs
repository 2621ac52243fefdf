/*
 * WPF user control code-behind whose constructor only calls InitializeComponent to build the
 * paired XAML layout; no other logic here.
 */
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.DO_GEIS
{
    /// <summary>
    /// Logika interakcji dla klasy SubiektNexoDoGeisCargoUstawieniaView.xaml
    /// </summary>
    public partial class SubiektNexoDoGeisCargoUstawieniaView : UserControl
    {
        public SubiektNexoDoGeisCargoUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
