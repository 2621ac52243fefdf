/*
 * Code-behind for a DevExpress window for GLS accounts: it builds a KontaGlsViewModel from the
 * given settings store and makes it the DataContext.
 */
using System.Windows.Controls;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.GLS.VIEWMODEL;
using DevExpress.Xpf.Core;
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.GLS.VIEW
{
    /// <summary>
    /// Interaction logic for KontaGlsView.xaml
    /// </summary>
    public partial class KontaGlsView : DXWindow
    {
        public KontaGlsView(IBazaUstawien bazaUstawien)
        {
            InitializeComponent();
            DataContext = new KontaGlsViewModel(bazaUstawien);
            
        }
    }
}
