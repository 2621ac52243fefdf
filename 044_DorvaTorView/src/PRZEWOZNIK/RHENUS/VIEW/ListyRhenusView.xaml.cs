using DorvaTor.View.PRZEWOZNIK.RHENUS.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.RHENUS.VIEW
{
    /// <summary>
    /// The list of the carrier's shipments over its view model.
    /// </summary>
    public partial class ListyRhenusView
    {
        /// <summary>
        /// The view makes its view model over the program's history and filters.
        /// </summary>
        public ListyRhenusView(DorvaTor.Model.HISTORIA.Historia historia, DorvaTor.Model.COMON.FiltryAplikacji filtry)
        {
            InitializeComponent();
            DataContext = new ListyRhenusViewModel(historia, filtry);
        }
    }
}
