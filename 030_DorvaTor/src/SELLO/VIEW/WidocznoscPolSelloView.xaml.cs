namespace DorvaTor.SELLO.VIEW
{
    /// <summary>
    /// The view of WidocznoscPolSelloViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WidocznoscPolSelloView : System.Windows.Controls.UserControl
    {
        public WidocznoscPolSelloView()
        {
            InitializeComponent();
        }
    }
}
