namespace DorvaTor.SUBIEKT_GT.DO_CZECH_LOGISTIC
{
    /// <summary>
    /// The view of SubiektGtDoCzechLogisticEMagUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektGtDoCzechLogisticEMagUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektGtDoCzechLogisticEMagUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
