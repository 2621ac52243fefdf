namespace DorvaTor.WFMAG.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// The view of WfMagAllegroPocztaUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WfMagAllegroPocztaUstawieniaView : System.Windows.Controls.UserControl
    {
        public WfMagAllegroPocztaUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
