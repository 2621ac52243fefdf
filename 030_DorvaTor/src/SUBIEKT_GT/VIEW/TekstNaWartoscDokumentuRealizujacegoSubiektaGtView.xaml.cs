namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// The view of TekstNaWartoscDokumentuRealizujacegoSubiektaGtViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class TekstNaWartoscDokumentuRealizujacegoSubiektaGtView : System.Windows.Controls.UserControl
    {
        public TekstNaWartoscDokumentuRealizujacegoSubiektaGtView()
        {
            InitializeComponent();
        }
    }
}
