namespace DorvaTor.View.Etykietator.USTAWIENIA
{
    /// <summary>
    /// The view of WyborKolumnViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WyborKolumnView : System.Windows.Controls.UserControl
    {
        public WyborKolumnView()
        {
            InitializeComponent();
        }
    }
}
