namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// The view of BoolWarunkowySubiektGtUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class BoolWarunkowySubiektGtUstawieniaView : System.Windows.Controls.UserControl
    {
        public BoolWarunkowySubiektGtUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
