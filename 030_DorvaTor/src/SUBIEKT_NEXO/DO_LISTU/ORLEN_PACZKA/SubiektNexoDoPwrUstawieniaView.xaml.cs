namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.ORLEN_PACZKA
{
    /// <summary>
    /// The view of SubiektNexoDoPwrUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektNexoDoPwrUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektNexoDoPwrUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
