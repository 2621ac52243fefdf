/*
 * Window for parcel-locker accounts; it builds its own KontaPaczkomatyViewModel from the given
 * settings store and binds to it.
 */
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.PACZKOMATY.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.PACZKOMATY.VIEW
{
    public partial class KontaPaczkomatyView : DXWindow
    {
        public KontaPaczkomatyView(IBazaUstawien bazaUstawien)
        {
            InitializeComponent();
            DataContext = new KontaPaczkomatyViewModel(bazaUstawien);
        }
    
    }
}
