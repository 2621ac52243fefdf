/*
 * Window for Omnisell print settings; only its markup is loaded and no DataContext is set here.
 */
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;

namespace DorvaTor.View.PRZEWOZNIK.OMNISELL.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy UstawieniaWydrukuOmnisellView.xaml
    /// </summary>
    public partial class UstawieniaWydrukuOmnisellView : DXWindow
    {
        public UstawieniaWydrukuOmnisellView()
        {
            InitializeComponent();
        }
    }
}
