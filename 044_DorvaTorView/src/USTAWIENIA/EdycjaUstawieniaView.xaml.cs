namespace DorvaTor.View.USTAWIENIA
{
    /// <summary>
    /// The view of EdycjaUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class EdycjaUstawieniaView : System.Windows.Controls.UserControl
    {
        public EdycjaUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
