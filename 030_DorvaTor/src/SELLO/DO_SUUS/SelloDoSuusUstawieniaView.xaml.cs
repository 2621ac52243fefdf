namespace DorvaTor.SELLO.DO_SUUS
{
    /// <summary>
    /// The view of SelloDoSuusUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SelloDoSuusUstawieniaView : System.Windows.Controls.UserControl
    {
        public SelloDoSuusUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
