using DevExpress.Xpf.Core;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_FEDEX
{
    /// <summary>
    /// The settings window; its caller opens it bare, so it makes its own view model over the
    /// saved SubiektGtDoFedExUstawienia (the settings' fields, Zapisz and Anuluj).
    /// </summary>
    public partial class SubiektGtDoFedExUstawieniaView : DXWindow
    {
        public SubiektGtDoFedExUstawieniaView()
        {
            InitializeComponent();
        }
    }

    public class SubiektGtDoFedExUstawieniaViewModel : UstawieniaViewModelBase
    {
        public SubiektGtDoFedExUstawieniaViewModel()
        {
            // Loaded once and edited in place through the bindings; written only on Zapisz.
            Ustawienia = SubiektGtDoFedExUstawienia.Odczytaj();
        }

        public SubiektGtDoFedExUstawienia Ustawienia { get; }

        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
