namespace DorvaTor.View.MAGAZYN
{
    /// <summary>
    /// The view of UstawieniaPodjeciaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class UstawieniaPodjeciaView : System.Windows.Controls.UserControl
    {
        public UstawieniaPodjeciaView()
        {
            InitializeComponent();
        }
    }
}
