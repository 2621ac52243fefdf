/*
 * A window whose constructor builds its XAML content and binds it to the given
 * UstawieniaSferyViewModel.
 */
namespace DorvaTor.SUBIEKT_GT.VIEW
{
    
    
    /// <summary>
    /// Logika interakcji dla klasy UstawieniaSferyView.xaml
    /// </summary>
    public partial class UstawieniaSferyView : DevExpress.Xpf.Core.DXWindow
    {
        
        public UstawieniaSferyView(UstawieniaSferyViewModel vm)
        {
            this.InitializeComponent();
            this.DataContext = vm;
        }
    }
}
