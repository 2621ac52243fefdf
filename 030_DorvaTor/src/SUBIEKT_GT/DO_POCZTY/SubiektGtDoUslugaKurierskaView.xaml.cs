using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    /// <summary>
    /// The settings window over SubiektGtDoUslugaKurierskaViewModel: the settings' fields, the buttons of their setting windows,
    /// Zapisz and Anuluj.
    /// </summary>
    public partial class SubiektGtDoUslugaKurierskaView : DXWindow
    {
        public SubiektGtDoUslugaKurierskaView(SubiektGtDoUslugaKurierskaViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }
    }
}
