namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// The view of PolaNaPolaSubiektGtViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class PolaNaPolaSubiektGtView : System.Windows.Controls.UserControl
    {
        public PolaNaPolaSubiektGtView()
        {
            InitializeComponent();
        }
    }
}
