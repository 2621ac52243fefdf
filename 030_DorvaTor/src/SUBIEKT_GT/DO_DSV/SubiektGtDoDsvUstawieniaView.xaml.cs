namespace DorvaTor.SUBIEKT_GT.DO_DSV
{
    /// <summary>
    /// The view of SubiektGtDoDsvUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektGtDoDsvUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektGtDoDsvUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
