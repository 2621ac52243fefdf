namespace DorvaTor.SUBIEKT_GT.DO_WZA
{
    /// <summary>
    /// The view of SubiektGtDoWzaWyborUslugiUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektGtDoWzaWyborUslugiUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektGtDoWzaWyborUslugiUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
