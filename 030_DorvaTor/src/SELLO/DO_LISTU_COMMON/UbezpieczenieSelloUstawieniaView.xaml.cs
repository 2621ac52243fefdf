namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    /// <summary>
    /// The view of UbezpieczenieSelloUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class UbezpieczenieSelloUstawieniaView : System.Windows.Controls.UserControl
    {
        public UbezpieczenieSelloUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
