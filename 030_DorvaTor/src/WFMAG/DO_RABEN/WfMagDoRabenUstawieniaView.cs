/*
 * A WPF user control whose constructor loads its XAML layout through InitializeComponent.
 */
namespace DorvaTor.WFMAG.DO_RABEN
{
    public partial class WfMagDoRabenUstawieniaView : System.Windows.Controls.UserControl
    {
        public WfMagDoRabenUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
