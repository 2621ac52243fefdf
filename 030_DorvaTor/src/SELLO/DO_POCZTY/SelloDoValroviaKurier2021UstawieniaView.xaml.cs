namespace DorvaTor.SELLO.DO_POCZTY
{
    /// <summary>
    /// The view of SelloDoValroviaKurier2021UstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SelloDoValroviaKurier2021UstawieniaView : System.Windows.Controls.UserControl
    {
        public SelloDoValroviaKurier2021UstawieniaView()
        {
            InitializeComponent();
        }
    }
}
