
namespace DorvaTor.View.PRZEWOZNIK.PACKETA
{
    /// <summary>
    /// The list of the carrier's shipments over its view model.
    /// </summary>
    public partial class ListyPacketaView
    {
        public ListyPacketaView(ListyPacketaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
