using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.RHENUS.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.RHENUS.VIEW
{
    /// <summary>
    /// The order form window; the approve and cancel commands close it through its DataContext.
    /// </summary>
    public partial class FormularzListuRhenusView : DXWindow
    {
        public FormularzListuRhenusView(FormularzListuRhenusViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
