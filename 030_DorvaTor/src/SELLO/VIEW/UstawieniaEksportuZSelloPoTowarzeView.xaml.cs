/*
 * Settings window for the Sello per-item export; it builds its UI and binds it to a view model
 * loaded from the given settings store.
 */
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SELLO.VIEW
{
  public partial class UstawieniaEksportuZSelloPoTowarzeView : DXWindow
    {
        public UstawieniaEksportuZSelloPoTowarzeView(IBazaUstawien bazaUstawien)
        {
            InitializeComponent();
           
            DataContext =  new UstawieniaEksportuZSelloPoTowarzeViewModel(bazaUstawien);
        }
    }
}
