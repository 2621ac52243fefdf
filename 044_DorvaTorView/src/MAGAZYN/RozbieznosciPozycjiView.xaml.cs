namespace DorvaTor.View.MAGAZYN
{
    /// <summary>
    /// The view of RozbieznosciPozycjiViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class RozbieznosciPozycjiView : System.Windows.Controls.UserControl
    {
        public RozbieznosciPozycjiView()
        {
            InitializeComponent();
        }
    }
}
