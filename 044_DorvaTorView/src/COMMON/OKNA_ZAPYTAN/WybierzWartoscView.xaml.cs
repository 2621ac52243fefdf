<<<<<<< HEAD
using DevExpress.Xpf.Core;

namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    public partial class WybierzWartoscView : DXWindow
    {
        /// <summary>
        /// The view model is set as DataContext only after InitializeComponent, so bindings resolve
        /// against it.
        /// </summary>
        public WybierzWartoscView(WybierzWartoscViewModel vm)
        {
            InitializeComponent();

            DataContext = vm;
=======
namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    /// <summary>
    /// Okno wyboru jednej wartości tekstowej z listy; wywołujący odczytuje WybranaWartosc, gdy CzyWybrana.
    /// </summary>
    public partial class WybierzWartoscView
    {
        public WybierzWartoscView(WybierzWartoscViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
            // Focus on the list lets the user choose with the keyboard straight away.
            LbListaDoWyboru.Focus();
>>>>>>> a4
        }
    }
}
