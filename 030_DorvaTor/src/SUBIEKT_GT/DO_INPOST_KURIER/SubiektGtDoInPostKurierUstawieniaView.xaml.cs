using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.DO_INPOST_KURIER
{
    /// <summary>
    /// The settings window over SubiektGtDoInPostKurierUstawieniaViewModel: the settings' fields, the buttons of its setting windows,
    /// Zapisz and Anuluj (the view model saves in PrzedZapisem).
    /// </summary>
    public partial class SubiektGtDoInPostKurierUstawieniaView : DXWindow
    {
        public SubiektGtDoInPostKurierUstawieniaView(SubiektGtDoInPostKurierUstawieniaViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }
    }
}
