using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.SUUS.VIEW
{
    /// <summary>
    /// Shown by the window service with a FormularzListuSuusViewModel as its DataContext.
    /// </summary>
    public partial class FormularzListuSuusView : UserControl
    {
        public FormularzListuSuusView()
        {
            InitializeComponent();
        }
    }
}
