using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.DO_APACZKA
{
    /// <summary>
    /// The settings window over SubiektGtDoApaczkaUstawieniaViewModel: the settings' fields, the buttons of its setting windows,
    /// Zapisz and Anuluj (the view model saves in PrzedZapisem).
    /// </summary>
    public partial class SubiektGtDoApaczkaUstawieniaView : DXWindow
    {
        public SubiektGtDoApaczkaUstawieniaView(SubiektGtDoApaczkaUstawieniaViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }
    }
}
