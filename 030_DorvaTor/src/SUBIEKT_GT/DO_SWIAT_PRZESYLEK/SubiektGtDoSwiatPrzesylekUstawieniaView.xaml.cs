using DevExpress.Xpf.Core;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_SWIAT_PRZESYLEK
{
    /// <summary>
    /// The settings window; its caller opens it bare, so it makes its own view model over the
    /// saved SubiektGtDoSwiatPrzesylekUstawienia (the settings' fields, Zapisz and Anuluj).
    /// </summary>
    public partial class SubiektGtDoSwiatPrzesylekUstawieniaView : DXWindow
    {
        public SubiektGtDoSwiatPrzesylekUstawieniaView()
        {
            InitializeComponent();
        }
    }

    public class SubiektGtDoSwiatPrzesylekUstawieniaViewModel : UstawieniaViewModelBase
    {
        public SubiektGtDoSwiatPrzesylekUstawieniaViewModel()
        {
            // Loaded once and edited in place through the bindings; written only on Zapisz.
            Ustawienia = SubiektGtDoSwiatPrzesylekUstawienia.Odczytaj();
        }

        public SubiektGtDoSwiatPrzesylekUstawienia Ustawienia { get; }

        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
