using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.DO_DELTAKURIER
{
    /// <summary>
    /// The settings window; its caller opens it bare, so it makes its own SubiektGtDoDeltaUstawieniaViewModel
    /// (the settings' fields, Zapisz and Anuluj).
    /// </summary>
    public partial class SubiektGtDoDeltaUstawieniaView : DXWindow
    {
        public SubiektGtDoDeltaUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
