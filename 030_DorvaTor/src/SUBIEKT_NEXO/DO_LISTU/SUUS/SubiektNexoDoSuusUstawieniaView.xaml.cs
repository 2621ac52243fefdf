namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.SUUS
{
    /// <summary>
    /// The view of SubiektNexoDoSuusUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektNexoDoSuusUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektNexoDoSuusUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
