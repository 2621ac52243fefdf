using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    /// <summary>
    /// The settings window over SubiektGtDoKurieska48UstawieniaViewModel: the settings' fields, the buttons of their setting windows,
    /// Zapisz and Anuluj.
    /// </summary>
    public partial class SubiektGtDoKurieska48UstawieniaView : DXWindow
    {
        public SubiektGtDoKurieska48UstawieniaView(SubiektGtDoKurieska48UstawieniaViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }
    }
}
