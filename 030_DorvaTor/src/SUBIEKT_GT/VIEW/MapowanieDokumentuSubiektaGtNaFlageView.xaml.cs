namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// The view of MapowanieDokumentuSubiektaGtNaFlageViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class MapowanieDokumentuSubiektaGtNaFlageView : System.Windows.Controls.UserControl
    {
        public MapowanieDokumentuSubiektaGtNaFlageView()
        {
            InitializeComponent();
        }
    }
}
