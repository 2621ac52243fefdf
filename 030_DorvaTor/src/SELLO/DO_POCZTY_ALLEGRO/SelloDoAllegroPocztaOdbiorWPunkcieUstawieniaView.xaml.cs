namespace DorvaTor.SELLO.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// The view of SelloDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SelloDoAllegroPocztaOdbiorWPunkcieUstawieniaView : System.Windows.Controls.UserControl
    {
        public SelloDoAllegroPocztaOdbiorWPunkcieUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
