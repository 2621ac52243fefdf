using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    /// <summary>
    /// The settings window; its caller opens it bare, so it makes its own SubiektGtDoFirmowaPoleconaUstawieniaViewModel
    /// (the settings' fields, Zapisz and Anuluj).
    /// </summary>
    public partial class SubiektGtDoFirmowaPoleconaUstawieniaView : DXWindow
    {
        public SubiektGtDoFirmowaPoleconaUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
