namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.DPD
{
    /// <summary>
    /// The view of SubiektNexoDoDpdUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektNexoDoDpdUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektNexoDoDpdUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
