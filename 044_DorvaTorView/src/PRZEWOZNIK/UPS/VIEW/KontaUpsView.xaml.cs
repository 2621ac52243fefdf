/*
 * Window for UPS accounts. After its components are initialised, it creates a view model from the
 * given settings store and sets it as the data context.
 */
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.UPS.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.UPS.VIEW
{
    public partial class KontaUpsView : DXWindow
    {
        public KontaUpsView(IBazaUstawien bazaUstawien)
        {
            InitializeComponent();
            this.DataContext = new KontaUpsViewModel(bazaUstawien);
        }
    }
}
