/*
 * Dialog window for the parcel-locker shipment form; it binds to the view model passed in, which
 * the caller reads after the dialog closes.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.PACZKOMATY.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.PACZKOMATY.VIEW
{
    public partial class FormularzListuPaczkomatView : DXWindow
    {
        public FormularzListuPaczkomatView(FormularzListuPaczkomatViewModel model)
        {
            InitializeComponent();
            DataContext = model;
        }
    }
}
