using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.DO_GLSCZ
{
    /// <summary>
    /// The settings window; its caller opens it bare, so it makes its own SubiektDoGlsCzUstawieniaViewModel
    /// (the settings' fields, Zapisz and Anuluj).
    /// </summary>
    public partial class SubiektDoGlsCzUstawieniaView : DXWindow
    {
        public SubiektDoGlsCzUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
