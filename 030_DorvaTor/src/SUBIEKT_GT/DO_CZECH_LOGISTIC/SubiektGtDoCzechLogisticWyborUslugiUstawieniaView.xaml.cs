namespace DorvaTor.SUBIEKT_GT.DO_CZECH_LOGISTIC
{
    /// <summary>
    /// The view of SubiektGtDoCzechLogisticWyborUslugiUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektGtDoCzechLogisticWyborUslugiUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektGtDoCzechLogisticWyborUslugiUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
