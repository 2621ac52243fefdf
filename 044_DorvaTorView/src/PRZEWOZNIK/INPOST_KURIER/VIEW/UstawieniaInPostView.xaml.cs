/*
 * Settings window whose constructor builds its own view model from the given settings store and
 * binds it as DataContext, so a caller only supplies the store.
 */
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaInPostView.xaml
    /// </summary>
    public partial class UstawieniaInPostView : DXWindow
    {
        public UstawieniaInPostView(IBazaUstawien bazaUstawien)
        {
            InitializeComponent();
            DataContext = new UstawieniaInPostViewModel(bazaUstawien);
        }
    }
}
