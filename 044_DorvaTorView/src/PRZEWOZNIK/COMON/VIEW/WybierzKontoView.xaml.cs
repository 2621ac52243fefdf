/*
 * Window for the account choice that takes its view model through the constructor and uses it as
 * DataContext, which the commands use to find and close it.
 */
using DevExpress.Xpf.Core;
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.COMON.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy WybierzKontoView.xaml
    /// </summary>
    public partial class WybierzKontoView : DXWindow
    {
        public WybierzKontoView(WybierzKontoViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
