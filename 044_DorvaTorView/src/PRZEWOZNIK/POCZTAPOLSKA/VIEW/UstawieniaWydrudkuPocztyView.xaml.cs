/*
 * Window that creates its own print-settings view model, needing no arguments, and makes it the
 * data context right after the XAML loads.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaWydrudkuPocztyView.xaml
    /// </summary>
    public partial class UstawieniaWydrudkuPocztyView : DXWindow
    {
        public UstawieniaWydrudkuPocztyView()
        {
            InitializeComponent();
            DataContext = new UstawieniaWydrukuPocztyViewModel();
        }
    }
}
