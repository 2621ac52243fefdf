/*
 * Code-behind for the Packeta print settings view; its constructor only loads the XAML-defined
 * content.
 */
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.PACKETA
{
    /// <summary>
    /// Interaction logic for UstawieniaWydrukuPacketaView.xaml
    /// </summary>
    public partial class UstawieniaWydrukuPacketaView : UserControl
    {
        public UstawieniaWydrukuPacketaView()
        {
            this.InitializeComponent();
        }
    }
}
