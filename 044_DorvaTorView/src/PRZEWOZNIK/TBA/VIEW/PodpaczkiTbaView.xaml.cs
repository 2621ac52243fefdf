/*
 * Code-behind of the PodpaczkiTbaView window: the constructor loads its XAML, then sets the given
 * PodpaczkiTbaViewModel as DataContext for the bindings.
 */
using DevExpress.Xpf.Grid;
using DorvaTor.View.PRZEWOZNIK.TBA.VIEWMODEL;
using System.Windows;
using DevExpress.Xpf.Core;

namespace DorvaTor.View.PRZEWOZNIK.TBA.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy PodpaczkiTbaView.xaml
    /// </summary>
    public partial class PodpaczkiTbaView : DXWindow
    {
        #region Konstruktor
        public PodpaczkiTbaView(PodpaczkiTbaViewModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;
        }
        #endregion

    }
}
