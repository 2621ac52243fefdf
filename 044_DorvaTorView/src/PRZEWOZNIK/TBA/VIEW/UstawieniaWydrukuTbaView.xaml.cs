/*
 * Code-behind of the TBA print settings window: the constructor loads its XAML, then sets the
 * given view model as DataContext for the bindings.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.TBA.VIEWMODEL;
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.TBA.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy UstawieniaWydrukuTbaView.xaml
    /// </summary>
    public partial class UstawieniaWydrukuTbaView : DXWindow
    {
        #region Konstruktor
        public UstawieniaWydrukuTbaView(UstawieniaWydrukuTbaViewModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;
        }
        #endregion
    }
}
