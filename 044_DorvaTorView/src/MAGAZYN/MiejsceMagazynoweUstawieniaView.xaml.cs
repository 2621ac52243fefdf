namespace DorvaTor.View.MAGAZYN
{
    /// <summary>
    /// The view of MiejsceMagazynoweUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class MiejsceMagazynoweUstawieniaView : System.Windows.Controls.UserControl
    {
        public MiejsceMagazynoweUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
