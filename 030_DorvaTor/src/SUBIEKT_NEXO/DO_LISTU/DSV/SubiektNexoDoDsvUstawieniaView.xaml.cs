namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.DSV
{
    /// <summary>
    /// The view of SubiektNexoDoDsvUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektNexoDoDsvUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektNexoDoDsvUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
