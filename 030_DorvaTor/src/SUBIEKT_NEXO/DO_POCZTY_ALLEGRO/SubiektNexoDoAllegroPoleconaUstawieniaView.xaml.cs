namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// The view of SubiektNexoDoAllegroPoleconaUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektNexoDoAllegroPoleconaUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektNexoDoAllegroPoleconaUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
