namespace DorvaTor.SUBIEKT_GT.DO_JAS
{
    /// <summary>
    /// The view of SubiektGtDoJasUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektGtDoJasUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektGtDoJasUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
