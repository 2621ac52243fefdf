using DevExpress.Xpf.Core;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    /// <summary>
    /// The settings window; its caller opens it bare, so it makes its own view model over the
    /// saved SubiektGtDoPoleconaUstawienia (the settings' fields, Zapisz and Anuluj).
    /// </summary>
    public partial class SubiektGtDoPoleconaUstawieniaView : DXWindow
    {
        public SubiektGtDoPoleconaUstawieniaView()
        {
            InitializeComponent();
        }
    }

    public class SubiektGtDoPoleconaUstawieniaViewModel : UstawieniaViewModelBase
    {
        public SubiektGtDoPoleconaUstawieniaViewModel()
        {
            // Loaded once and edited in place through the bindings; written only on Zapisz.
            Ustawienia = SubiektGtDoPoleconaUstawienia.Odczytaj();
        }

        public SubiektGtDoPoleconaUstawienia Ustawienia { get; }

        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
