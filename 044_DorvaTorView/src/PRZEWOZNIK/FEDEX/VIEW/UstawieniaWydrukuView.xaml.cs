/*
 * Code-behind for a DevExpress window that builds itself from markup and binds to the
 * UstawieniaWydrukuViewModel given to its constructor.
 */
using System.Windows;
using DevExpress.Xpf.Core;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.FEDEX.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaWydrukuView.xaml
    /// </summary>
    public partial class UstawieniaWydrukuView : DXWindow
    {
        public UstawieniaWydrukuView(UstawieniaWydrukuViewModel vm)
        {
            InitializeComponent();
            // Bindings declared in the window's markup read their values from this model.
            DataContext = vm;
        }
    }
}
