namespace DorvaTor.SUBIEKT_GT.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// The view of SubiektGtDoAllegroPocztaUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektGtDoAllegroPocztaUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektGtDoAllegroPocztaUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
