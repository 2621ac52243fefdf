namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.JAS
{
    /// <summary>
    /// The view of SubiektNexoDoJasUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektNexoDoJasUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektNexoDoJasUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
