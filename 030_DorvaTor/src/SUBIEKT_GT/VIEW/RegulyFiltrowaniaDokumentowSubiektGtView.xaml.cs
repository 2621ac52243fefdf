using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// The window over RegulyFiltrowaniaDokumentowSubiektGtViewModel: the rules, the document type
    /// and rule to add, Dodaj, Usuń, Zapisz and Anuluj.
    /// </summary>
    public partial class RegulyFiltrowaniaDokumentowSubiektGtView : DXWindow
    {
        public RegulyFiltrowaniaDokumentowSubiektGtView(RegulyFiltrowaniaDokumentowSubiektGtViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }
    }
}
