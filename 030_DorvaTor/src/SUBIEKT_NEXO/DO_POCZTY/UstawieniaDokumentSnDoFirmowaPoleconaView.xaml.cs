/*
 * Window code-behind: after loading its XAML layout, each instance binds to a new
 * UstawieniaDokumentSnDoFirmowaPoleconaViewModel as its data context.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Core;
namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    /// <summary>
    /// Interaction logic for UstawieniaDokumentSnDoFirmowaPoleconaView.xaml
    /// </summary>
    public partial class UstawieniaDokumentSnDoFirmowaPoleconaView : DXWindow
    {
        public UstawieniaDokumentSnDoFirmowaPoleconaView()
        {
            InitializeComponent();
            this.DataContext = new UstawieniaDokumentSnDoFirmowaPoleconaViewModel();
        }
    }
}
