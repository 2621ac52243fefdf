/*
 * Opens the Suus print settings window with a new UstawieniaWydrukuSuusViewModel as its
 * DataContext.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.SUUS.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.SUUS.VIEW
{
    public partial class UstawieniaWydrukuSuusView : DXWindow
    {
        public UstawieniaWydrukuSuusView()
        {
            InitializeComponent();
            DataContext = new UstawieniaWydrukuSuusViewModel();
        }
    }
}
