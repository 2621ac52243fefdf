namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    /// <summary>
    /// The view of DokumentSnDoValroviaKurier2021UstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class DokumentSnDoValroviaKurier2021UstawieniaView : System.Windows.Controls.UserControl
    {
        public DokumentSnDoValroviaKurier2021UstawieniaView()
        {
            InitializeComponent();
        }
    }
}
