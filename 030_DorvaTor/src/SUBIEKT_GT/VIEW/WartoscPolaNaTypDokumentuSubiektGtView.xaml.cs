namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// The view of WartoscPolaNaTypDokumentuSubiektGtViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WartoscPolaNaTypDokumentuSubiektGtView : System.Windows.Controls.UserControl
    {
        public WartoscPolaNaTypDokumentuSubiektGtView()
        {
            InitializeComponent();
        }
    }
}
