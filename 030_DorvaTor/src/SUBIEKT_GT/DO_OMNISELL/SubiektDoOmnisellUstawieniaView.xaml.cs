using DevExpress.Xpf.Core;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_OMNISELL
{
    /// <summary>
    /// The settings window; its caller opens it bare, so it makes its own view model over the
    /// saved SubiektDoOmnisellUstawienia (the settings' fields, Zapisz and Anuluj).
    /// </summary>
    public partial class SubiektDoOmnisellUstawieniaView : DXWindow
    {
        public SubiektDoOmnisellUstawieniaView()
        {
            InitializeComponent();
        }
    }

    public class SubiektDoOmnisellUstawieniaViewModel : UstawieniaViewModelBase
    {
        public SubiektDoOmnisellUstawieniaViewModel()
        {
            // Loaded once and edited in place through the bindings; written only on Zapisz.
            Ustawienia = SubiektDoOmnisellUstawienia.Odczytaj();
        }

        public SubiektDoOmnisellUstawienia Ustawienia { get; }

        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
