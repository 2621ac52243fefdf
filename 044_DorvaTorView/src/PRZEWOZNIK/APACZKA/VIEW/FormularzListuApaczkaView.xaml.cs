/*
 * Code-behind for the shipment form; it sets the given view model as DataContext, and the service
 * reads that view model back after the dialog closes.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DorvaTor.View.PRZEWOZNIK.APACZKA.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.APACZKA.VIEW
{
    public partial class FormularzListuApaczkaView
    {
        public FormularzListuApaczkaView(FormularzListuApaczkaViewModel vm)
        {
            InitializeComponent();

            this.DataContext = vm;
        }
    }
}
