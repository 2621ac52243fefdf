namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    /// <summary>
    /// The view of DokumentSnDoNierejestrowanaKrajowaUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class DokumentSnDoNierejestrowanaKrajowaUstawieniaView : System.Windows.Controls.UserControl
    {
        public DokumentSnDoNierejestrowanaKrajowaUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
