namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.GLS_DE
{
    /// <summary>
    /// The view of SubiektNexoDoGlsDeUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektNexoDoGlsDeUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektNexoDoGlsDeUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
