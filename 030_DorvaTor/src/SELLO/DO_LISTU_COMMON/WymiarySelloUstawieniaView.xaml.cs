namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    /// <summary>
    /// The view of WymiarySelloUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WymiarySelloUstawieniaView : System.Windows.Controls.UserControl
    {
        public WymiarySelloUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
