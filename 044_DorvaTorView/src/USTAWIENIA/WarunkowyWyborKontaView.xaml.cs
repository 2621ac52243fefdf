using System.Windows.Controls;

namespace DorvaTor.View.USTAWIENIA
{
    /// <summary>
    /// The conditional account choice over WarunkowyWyborKontaViewModel: condition groups (choosing one
    /// lists its accounts), the accounts assigned per export method, and what to do when no group
    /// matches; shown through the view templates.
    /// </summary>
    public partial class WarunkowyWyborKontaView : UserControl
    {
        public WarunkowyWyborKontaView()
        {
            InitializeComponent();
        }
    }
}
