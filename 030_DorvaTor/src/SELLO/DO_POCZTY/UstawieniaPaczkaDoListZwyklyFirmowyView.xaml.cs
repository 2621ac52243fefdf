/*
 * Code-behind for the settings window of the company ordinary letter conversion; it only loads the
 * components defined in XAML.
 */
using DevExpress.Xpf.Core;

namespace DorvaTor.SELLO.DO_POCZTY
{
    /// <summary>
    /// Interaction logic for UstawieniaPaczkaDoListZwyklyFirmowyView.xaml
    /// </summary>
    public partial class UstawieniaPaczkaDoListZwyklyFirmowyView : DXWindow 
    {
        public UstawieniaPaczkaDoListZwyklyFirmowyView()
        {
            InitializeComponent();
        }
    }
}
