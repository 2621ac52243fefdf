namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    /// <summary>
    /// The view of LiczbaPaczekSelloUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class LiczbaPaczekSelloUstawieniaView : System.Windows.Controls.UserControl
    {
        public LiczbaPaczekSelloUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
