using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.PACKETA
{
    /// <summary>
    /// Interaction logic for KontaPacketaView.xaml
    /// </summary>
    public partial class KontaPacketaView : UserControl
    {
        /// <summary>
        /// Builds the controls declared in the XAML; the view holds no logic.
        /// </summary>
        public KontaPacketaView()
        {
            this.InitializeComponent();
        }
    }
}
