using System.Windows.Controls;

namespace DorvaTor.WFMAG.DO_GEIS
{
    /// <summary>
    /// The Geis Cargo settings of WF-Mag; shown by the window service for
    /// WfMagDoGeisCargoUstawieniaViewModel.
    /// </summary>
    public partial class WfMagDoGeisCargoUstawieniaView : UserControl
    {
        public WfMagDoGeisCargoUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
