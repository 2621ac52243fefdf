namespace DorvaTor.View.ALLEGRO.DO_LISTU.COMMON
{
    /// <summary>
    /// The view of UbezpieczenieUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class UbezpieczenieUstawieniaView : System.Windows.Controls.UserControl
    {
        public UbezpieczenieUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
