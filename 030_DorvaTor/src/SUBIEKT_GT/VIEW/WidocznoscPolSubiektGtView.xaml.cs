namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// The view of WidocznoscPolSubiektGtViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WidocznoscPolSubiektGtView : System.Windows.Controls.UserControl
    {
        public WidocznoscPolSubiektGtView()
        {
            InitializeComponent();
        }
    }
}
