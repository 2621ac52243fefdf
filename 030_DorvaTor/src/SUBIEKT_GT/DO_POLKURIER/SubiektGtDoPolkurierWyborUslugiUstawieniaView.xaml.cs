namespace DorvaTor.SUBIEKT_GT.DO_POLKURIER
{
    /// <summary>
    /// The view of SubiektGtDoPolkurierWyborUslugiUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektGtDoPolkurierWyborUslugiUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektGtDoPolkurierWyborUslugiUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
