namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.DHL
{
    /// <summary>
    /// The view of SubiektNexoDoDhl24UstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektNexoDoDhl24UstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektNexoDoDhl24UstawieniaView()
        {
            InitializeComponent();
        }
    }
}
