namespace DorvaTor.SUBIEKT_GT.DO_GLS_DE
{
    /// <summary>
    /// The view of SubiektGtDoGlsDeUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektGtDoGlsDeUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektGtDoGlsDeUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
