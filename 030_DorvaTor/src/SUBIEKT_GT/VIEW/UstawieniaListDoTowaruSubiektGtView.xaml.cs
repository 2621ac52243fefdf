namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// The view of UstawieniaListDoTowaruSubiektGtViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class UstawieniaListDoTowaruSubiektGtView : System.Windows.Controls.UserControl
    {
        public UstawieniaListDoTowaruSubiektGtView()
        {
            InitializeComponent();
        }
    }
}
