namespace DorvaTor.View.WYDANIA
{
    /// <summary>
    /// The view of StanyTowaruViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class StanyTowaruView : System.Windows.Controls.UserControl
    {
        public StanyTowaruView()
        {
            InitializeComponent();
        }
    }
}
