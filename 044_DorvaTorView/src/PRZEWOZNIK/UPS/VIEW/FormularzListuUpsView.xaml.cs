using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.UPS.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.UPS.VIEW
{
    /// <summary>
    /// The shipment form window; the approve and cancel commands close it through its DataContext.
    /// </summary>
    public partial class FormularzListuUpsView : DXWindow
    {
        public FormularzListuUpsView(FormularzListuUpsViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
