namespace DorvaTor.View.PRZEWOZNIK.COMON.RODZAJE
{
    /// <summary>
    /// The view of MapowanieRodzajuPaczkiViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class MapowanieRodzajuPaczkiView : System.Windows.Controls.UserControl
    {
        public MapowanieRodzajuPaczkiView()
        {
            InitializeComponent();
        }
    }
}
