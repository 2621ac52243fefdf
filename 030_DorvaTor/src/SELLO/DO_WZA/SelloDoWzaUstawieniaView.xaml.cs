namespace DorvaTor.SELLO.DO_WZA
{
    /// <summary>
    /// The view of SelloDoWzaUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SelloDoWzaUstawieniaView : System.Windows.Controls.UserControl
    {
        public SelloDoWzaUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
