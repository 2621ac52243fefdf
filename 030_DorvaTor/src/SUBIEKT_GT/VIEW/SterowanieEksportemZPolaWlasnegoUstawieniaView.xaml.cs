using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// The window over SterowanieEksportemZPolaWlasnegoUstawieniaViewModel: document type, field,
    /// value and method, the links kept, Dodaj, Usuń, Zapisz and Anuluj.
    /// </summary>
    public partial class SterowanieEksportemZPolaWlasnegoUstawieniaView : DXWindow
    {
        public SterowanieEksportemZPolaWlasnegoUstawieniaView(SterowanieEksportemZPolaWlasnegoUstawieniaViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }
    }
}
