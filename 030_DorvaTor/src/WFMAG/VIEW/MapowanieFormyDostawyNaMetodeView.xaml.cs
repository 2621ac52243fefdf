namespace DorvaTor.WFMAG.VIEW
{
    /// <summary>
    /// The view of MapowanieFormyDostawyNaMetodeViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class MapowanieFormyDostawyNaMetodeView : System.Windows.Controls.UserControl
    {
        public MapowanieFormyDostawyNaMetodeView()
        {
            InitializeComponent();
        }
    }
}
