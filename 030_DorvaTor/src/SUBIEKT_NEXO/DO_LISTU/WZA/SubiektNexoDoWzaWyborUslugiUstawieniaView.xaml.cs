namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.WZA
{
    /// <summary>
    /// The view of SubiektNexoDoWzaWyborUslugiUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektNexoDoWzaWyborUslugiUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektNexoDoWzaWyborUslugiUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
