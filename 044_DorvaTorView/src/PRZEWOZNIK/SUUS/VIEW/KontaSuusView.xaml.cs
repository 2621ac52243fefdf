/*
 * Opens the Suus account settings window, whose view model it builds over the settings store
 * passed in.
 */
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.SUUS.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.SUUS.VIEW
{
    public partial class KontaSuusView : DXWindow
    {
        public KontaSuusView(IBazaUstawien bazaUstawien)
        {
            InitializeComponent();
            DataContext = new KontaSuusViewModel(bazaUstawien);
        }
    }
}
