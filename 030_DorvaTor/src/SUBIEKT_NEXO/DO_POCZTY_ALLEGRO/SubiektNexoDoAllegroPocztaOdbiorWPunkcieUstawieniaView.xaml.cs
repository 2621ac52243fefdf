namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// The view of SubiektNexoDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektNexoDoAllegroPocztaOdbiorWPunkcieUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektNexoDoAllegroPocztaOdbiorWPunkcieUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
