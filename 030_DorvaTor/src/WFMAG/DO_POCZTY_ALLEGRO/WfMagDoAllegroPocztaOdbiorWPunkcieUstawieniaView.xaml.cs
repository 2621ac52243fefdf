/*
 * WPF user control code-behind whose only work is loading its XAML layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace DorvaTor.WFMAG.DO_POCZTY_ALLEGRO
{
    public partial class WfMagDoAllegroPocztaOdbiorWPunkcieUstawieniaView : UserControl
    {
        public WfMagDoAllegroPocztaOdbiorWPunkcieUstawieniaView()
        {
            // Loads the control's XAML-defined content; without this call the control stays empty.
            this.InitializeComponent();
        }
    }
}
