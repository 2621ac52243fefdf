using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.DO_GLS
{
    /// <summary>
    /// The settings window over SubiektGtDoGlsUstawieniaViewModel: the settings' fields, the buttons of its setting windows,
    /// Zapisz and Anuluj (the view model saves in PrzedZapisem).
    /// </summary>
    public partial class SubiektGtDoGlsUstawieniaView : DXWindow
    {
        public SubiektGtDoGlsUstawieniaView(SubiektGtDoGlsUstawieniaViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }
    }
}
