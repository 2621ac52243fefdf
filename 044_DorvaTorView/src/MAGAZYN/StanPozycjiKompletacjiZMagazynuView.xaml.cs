namespace DorvaTor.View.MAGAZYN
{
    /// <summary>
    /// The view of StanPozycjiKompletacjiZMagazynuViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class StanPozycjiKompletacjiZMagazynuView : System.Windows.Controls.UserControl
    {
        public StanPozycjiKompletacjiZMagazynuView()
        {
            InitializeComponent();
        }
    }
}
