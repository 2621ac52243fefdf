namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.SWIAT_PRZESYLEK
{
    /// <summary>
    /// The view of SubiektNexoDoSwiatPrzesylekUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektNexoDoSwiatPrzesylekUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektNexoDoSwiatPrzesylekUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
