using DevExpress.Xpf.Core;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    /// <summary>
    /// The settings window; its caller opens it bare, so it makes its own view model over the
    /// saved SubiektGtDoPaczkaPocztowaUstawienia (the settings' fields, Zapisz and Anuluj).
    /// </summary>
    public partial class SubiektGtDoPaczkaPocztowaUstawieniaView : DXWindow
    {
        public SubiektGtDoPaczkaPocztowaUstawieniaView()
        {
            InitializeComponent();
        }
    }

    public class SubiektGtDoPaczkaPocztowaUstawieniaViewModel : UstawieniaViewModelBase
    {
        public SubiektGtDoPaczkaPocztowaUstawieniaViewModel()
        {
            // Loaded once and edited in place through the bindings; written only on Zapisz.
            Ustawienia = SubiektGtDoPaczkaPocztowaUstawienia.Odczytaj();
        }

        public SubiektGtDoPaczkaPocztowaUstawienia Ustawienia { get; }

        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
