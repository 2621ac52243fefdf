using DorvaTor.View.PRZEWOZNIK.SUUS.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.SUUS.VIEW
{
    /// <summary>
    /// The list of the carrier's shipments over its view model.
    /// </summary>
    public partial class ListySuusView
    {
        public ListySuusView(ListySuusViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
