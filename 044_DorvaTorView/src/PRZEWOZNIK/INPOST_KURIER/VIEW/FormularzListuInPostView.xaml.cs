/*
 * Window that hosts the InPost consignment form; it keeps the view model it is given in the public
 * VM field and uses it as the data context.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEW
{
    /// <summary>
    /// Interaction logic for FormularzListuInPostView.xaml
    /// </summary>
    public partial class FormularzListuInPostView : DXWindow
    {
        public FormularzListuInPostViewModel VM;

        public FormularzListuInPostView(FormularzListuInPostViewModel vm)
        {
            InitializeComponent();
            VM = vm;
            // Set after InitializeComponent so that the bindings declared in XAML resolve against
            // this view model.
            DataContext = VM;
         

        }
    }
}
