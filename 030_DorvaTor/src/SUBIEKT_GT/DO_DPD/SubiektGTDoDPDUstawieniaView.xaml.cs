using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.DO_DPD
{
    /// <summary>
    /// The settings window over SubiektGTDoDPDUstawieniaViewModel: the settings' fields, the buttons of its setting windows,
    /// Zapisz and Anuluj (the view model saves in PrzedZapisem).
    /// </summary>
    public partial class SubiektGTDoDPDUstawieniaView : DXWindow
    {
        public SubiektGTDoDPDUstawieniaView(SubiektGTDoDPDUstawieniaViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }
    }
}
