/*
 * Code-behind for the modal GLS CZ shipment form: it loads the XAML and binds it to the given view
 * model, which GlsCzService reads after ShowDialog returns.
 */
using System.Windows;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.View.PRZEWOZNIK.GLSCZ.VIEWMODEL;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.PRZEWOZNIK.GLSCZ.VIEW
{
    /// <summary>
    /// Interaction logic for FormularzListuGlsCzView.xaml
    /// </summary>
    public partial class FormularzListuGlsCzView : DevExpress.Xpf.Core.DXWindow

    {
        public FormularzListuGlsCzView(FormularzListuGlsCzViewModel vm)
        {
            InitializeComponent();
            
            this.DataContext = vm;
        }
    }

}
