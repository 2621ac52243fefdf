using DevExpress.Xpf.Core;

namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    /// <summary>
    /// The window over WyborAdresuVIEWModel: the recipient's addresses, Wybierz takes the selected
    /// one (its index), Anuluj closes without a choice.
    /// </summary>
    public partial class WyborAdresuVIEW : DXWindow
    {
        public WyborAdresuVIEW(WyborAdresuVIEWModel vm)
        {
            InitializeComponent();

            DataContext = vm;
        }
    }
}
