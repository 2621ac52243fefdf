/*
 * Code-behind for the GLS CZ accounts window; it loads the XAML and creates its own view model
 * from the supplied settings store.
 */
using System.Windows;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.GLSCZ.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.GLSCZ.VIEW
{
    /// <summary>
    /// Interaction logic for KontaGlsCzView.xaml
    /// </summary>
    public partial class KontaGlsCzView : DevExpress.Xpf.Core.DXWindow

    {
        public KontaGlsCzView(IBazaUstawien bazaUstawien)
        {
            InitializeComponent();
            DataContext = new KontaGlsCzViewModel(bazaUstawien);
        }
    }

}
