namespace DorvaTor.SUBIEKT_GT.DO_SCHENKER
{
    /// <summary>
    /// The view of SubiektGtDoSchenkerUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektGtDoSchenkerUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektGtDoSchenkerUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
