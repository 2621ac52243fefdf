using System.Windows.Controls;

namespace DorvaTor.View.USTAWIENIA
{
    /// <summary>
    /// A condition group over GrupaWarunkowViewModel: its name, how its conditions combine, and the
    /// conditions (added by attribute kind through the source); shown through the view templates.
    /// </summary>
    public partial class GrupaWarunkowView : UserControl
    {
        public GrupaWarunkowView()
        {
            InitializeComponent();
        }
    }
}
