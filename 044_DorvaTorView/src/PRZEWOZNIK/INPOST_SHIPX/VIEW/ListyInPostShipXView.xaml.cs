using DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEW
{
    /// <summary>
    /// The list of the carrier's shipments over its view model.
    /// </summary>
    public partial class ListyInPostShipXView
    {
        public ListyInPostShipXView(ListyInPostShipXViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
