using DevExpress.Xpf.Core;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    /// <summary>
    /// The settings window; its caller opens it bare, so it makes its own view model over the
    /// saved SubiektGtDoListZwyklyUstawienia (the settings' fields, Zapisz and Anuluj).
    /// </summary>
    public partial class SubiektGtDoListZwyklyUstawieniaView : DXWindow
    {
        public SubiektGtDoListZwyklyUstawieniaView()
        {
            InitializeComponent();
        }
    }

    public class SubiektGtDoListZwyklyUstawieniaViewModel : UstawieniaViewModelBase
    {
        public SubiektGtDoListZwyklyUstawieniaViewModel()
        {
            // Loaded once and edited in place through the bindings; written only on Zapisz.
            Ustawienia = SubiektGtDoListZwyklyUstawienia.Odczytaj();
        }

        public SubiektGtDoListZwyklyUstawienia Ustawienia { get; }

        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
