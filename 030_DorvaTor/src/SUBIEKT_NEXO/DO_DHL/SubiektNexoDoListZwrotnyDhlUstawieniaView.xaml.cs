namespace DorvaTor.SUBIEKT_NEXO.DO_DHL
{
    /// <summary>
    /// The view of SubiektNexoDoListZwrotnyDhlUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektNexoDoListZwrotnyDhlUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektNexoDoListZwrotnyDhlUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
