/*
 * Code-behind of the TBA access settings window: the constructor loads its XAML, then sets the
 * given view model as DataContext for the bindings.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.TBA.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.TBA.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy UstawieniaDostepuTbaView.xaml
    /// </summary>
    public partial class UstawieniaDostepuTbaView : DXWindow
    {
        #region Konstruktor
        public UstawieniaDostepuTbaView(UstawieniaDostepuTbaViewModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;
        }
        #endregion
    }
}
