using DevExpress.Xpf.Core;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_UPS
{
    /// <summary>
    /// The settings window; its caller opens it bare, so it makes its own view model over the
    /// saved SubiektGtDoUpsUstawienia (the settings' fields, Zapisz and Anuluj).
    /// </summary>
    public partial class SubiektGtDoUpsUstawieniaView : DXWindow
    {
        public SubiektGtDoUpsUstawieniaView()
        {
            InitializeComponent();
        }
    }

    public class SubiektGtDoUpsUstawieniaViewModel : UstawieniaViewModelBase
    {
        public SubiektGtDoUpsUstawieniaViewModel()
        {
            // Loaded once and edited in place through the bindings; written only on Zapisz.
            Ustawienia = SubiektGtDoUpsUstawienia.Odczytaj();
        }

        public SubiektGtDoUpsUstawienia Ustawienia { get; }

        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
