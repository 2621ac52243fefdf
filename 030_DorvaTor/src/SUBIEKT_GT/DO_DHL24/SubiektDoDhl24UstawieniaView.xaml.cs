using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.DO_DHL24
{
    /// <summary>
    /// The settings window over SubiektDoDhl24UstawieniaViewModel: the settings' fields, the buttons of its setting windows,
    /// Zapisz and Anuluj (the view model saves in PrzedZapisem).
    /// </summary>
    public partial class SubiektDoDhl24UstawieniaView : DXWindow
    {
        public SubiektDoDhl24UstawieniaView(SubiektDoDhl24UstawieniaViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }
    }
}
