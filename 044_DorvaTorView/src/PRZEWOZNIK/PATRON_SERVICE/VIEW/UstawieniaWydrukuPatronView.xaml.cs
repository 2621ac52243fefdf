/*
 * A DevExpress window for Patron Service print settings that creates its own view model as
 * DataContext.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.VIEW
{
    public partial class UstawieniaWydrukuPatronView : DXWindow
    {
        public UstawieniaWydrukuPatronView()
        {
            InitializeComponent();
            DataContext = new UstawieniaWydrukuPatronViewModel();
        }
    }
}
