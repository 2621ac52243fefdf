/*
 * Code-behind for the WPF user control of the Valrovia 48 settings; it only loads the control's
 * XAML markup through InitializeComponent.
 */
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// Logika interakcji dla klasy SubiektNexoDoAllegroValrovia48UstawieniaView.xaml
    /// </summary>
    public partial class SubiektNexoDoAllegroValrovia48UstawieniaView : UserControl
    {
        public SubiektNexoDoAllegroValrovia48UstawieniaView()
        {
            InitializeComponent();
        }
    }
}
