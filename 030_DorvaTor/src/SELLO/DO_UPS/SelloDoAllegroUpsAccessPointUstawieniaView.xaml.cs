namespace DorvaTor.SELLO.DO_UPS
{
    /// <summary>
    /// The view of SelloDoAllegroUpsAccessPointUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SelloDoAllegroUpsAccessPointUstawieniaView : System.Windows.Controls.UserControl
    {
        public SelloDoAllegroUpsAccessPointUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
