namespace DorvaTor.SUBIEKT_GT.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// The view of SubiektGtDoAllegroPoleconaUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektGtDoAllegroPoleconaUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektGtDoAllegroPoleconaUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
