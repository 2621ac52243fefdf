using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.DO_PATRONSERVICE
{
    /// <summary>
    /// The settings window; its caller opens it bare, so it makes its own SubiektGtDoPatronServiceUstawieniaViewModel
    /// (the settings' fields, Zapisz and Anuluj).
    /// </summary>
    public partial class SubiektGtDoPatronServiceUstawieniaView : DXWindow
    {
        public SubiektGtDoPatronServiceUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
