/*
 * Dialog window for editing a Patron list; it keeps its view model in the public VM field, which
 * callers read after ShowDialog to get the edited list and the skip flag.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.VIEW
{
    /// <summary>
    /// Interaction logic for FormularzListuPatronView.xaml
    /// </summary>
    public partial class FormularzListuPatronView : DXWindow
    {
        public FormularzListuPatronViewModel VM;
        public FormularzListuPatronView(FormularzListuPatronViewModel vm)
        {
            this.InitializeComponent();
            this.VM = vm;
            this.DataContext = this.VM;
        }
    }
}
