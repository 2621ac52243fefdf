namespace DorvaTor.SUBIEKT_GT.WYDANIA
{
    /// <summary>
    /// The view of PrzenoszenieStatusuWydaniaSubiektGtUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class PrzenoszenieStatusuWydaniaSubiektGtUstawieniaView : System.Windows.Controls.UserControl
    {
        public PrzenoszenieStatusuWydaniaSubiektGtUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
