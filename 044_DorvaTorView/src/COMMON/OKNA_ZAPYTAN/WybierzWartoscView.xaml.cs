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
        }
    }
}
