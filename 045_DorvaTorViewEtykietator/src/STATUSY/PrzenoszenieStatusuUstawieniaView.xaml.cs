namespace DorvaTor.View.Etykietator.STATUSY
{
    /// <summary>
    /// The view of PrzenoszenieStatusuUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class PrzenoszenieStatusuUstawieniaView : System.Windows.Controls.UserControl
    {
        public PrzenoszenieStatusuUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
