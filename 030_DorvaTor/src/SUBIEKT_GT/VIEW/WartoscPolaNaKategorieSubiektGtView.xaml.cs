namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// The view of WartoscPolaNaKategorieSubiektGtViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WartoscPolaNaKategorieSubiektGtView : System.Windows.Controls.UserControl
    {
        public WartoscPolaNaKategorieSubiektGtView()
        {
            InitializeComponent();
        }
    }
}
