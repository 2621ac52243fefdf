using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// The settings window over UstawieniaSubiektGTViewModel: the settings' fields, the buttons of its setting windows,
    /// Zapisz and Anuluj (the view model saves in PrzedZapisem).
    /// </summary>
    public partial class UstawieniaSubiektGTView : DXWindow
    {
        public UstawieniaSubiektGTView(UstawieniaSubiektGTViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }
    }
}
