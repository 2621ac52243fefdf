using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.DO_PACZKOMATY
{
    /// <summary>
    /// The settings window over SubiektGtDoPaczkomatyUstawieniaViewModel: the settings' fields, the buttons of their setting windows,
    /// Zapisz and Anuluj.
    /// </summary>
    public partial class SubiektGtDoPaczkomatyUstawieniaView : DXWindow
    {
        public SubiektGtDoPaczkomatyUstawieniaView(SubiektGtDoPaczkomatyUstawieniaViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }
    }
}
