/*
 * Code-behind for the WPF user control of the Allegro post settings; it only loads the control's
 * XAML markup through InitializeComponent.
 */
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// Logika interakcji dla klasy SubiektNexoDoAllegroPocztaUstawieniaView.xaml
    /// </summary>
    public partial class SubiektNexoDoAllegroPocztaUstawieniaView : UserControl
    {
        public SubiektNexoDoAllegroPocztaUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
