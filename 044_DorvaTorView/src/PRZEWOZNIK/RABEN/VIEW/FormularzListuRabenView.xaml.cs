/*
 * Dialog hosting the Raben order form, bound to the given view model, which the caller reads after
 * ShowDialog returns.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.RABEN.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.RABEN.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy FormularzListuRabenView.xaml
    /// </summary>
    public partial class FormularzListuRabenView
    {
        public FormularzListuRabenView(FormularzListuRabenViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
