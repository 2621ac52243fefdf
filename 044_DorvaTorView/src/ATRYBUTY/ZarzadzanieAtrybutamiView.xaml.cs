using System.Windows.Controls;

namespace DorvaTor.View.ATRYBUTY
{
    /// <summary>
    /// The attribute settings screen over ZarzadzanieAtrybutamiViewModel: available attributes, the
    /// chosen ones (choosing one loads its operations) and the chosen attribute's operations; shown
    /// through the view templates.
    /// </summary>
    public partial class ZarzadzanieAtrybutamiView : UserControl
    {
        public ZarzadzanieAtrybutamiView()
        {
            InitializeComponent();
        }
    }
}
