using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEW
{
    /// <summary>
    /// The maximum weight and the A, B and C locker sizes' dimensions of a locker parcel; shown through
    /// the view templates for UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomatViewModel.
    /// </summary>
    public partial class UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomatView : UserControl
    {
        public UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomatView()
        {
            InitializeComponent();
        }
    }
}
