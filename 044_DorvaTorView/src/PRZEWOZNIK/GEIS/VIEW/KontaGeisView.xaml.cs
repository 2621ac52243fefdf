/*
 * Window that edits GEIS accounts through a view model built from the settings database.
 */
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.GEIS.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.GEIS.VIEW
{
    public partial class KontaGeisView : DXWindow
    {
        public KontaGeisView(IBazaUstawien bazaUstawien)
        {
            InitializeComponent();
            DataContext = new KontaGeisViewModel(bazaUstawien);
        }
    }
}
