namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// The view of UstawieniaRealizacjiZamowieniaSubiektGtViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class UstawieniaRealizacjiZamowieniaSubiektGtView : System.Windows.Controls.UserControl
    {
        public UstawieniaRealizacjiZamowieniaSubiektGtView()
        {
            InitializeComponent();
        }
    }
}
