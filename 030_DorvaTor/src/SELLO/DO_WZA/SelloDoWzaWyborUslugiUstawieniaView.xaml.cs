namespace DorvaTor.SELLO.DO_WZA
{
    /// <summary>
    /// The view of SelloDoWzaWyborUslugiUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SelloDoWzaWyborUslugiUstawieniaView : System.Windows.Controls.UserControl
    {
        public SelloDoWzaWyborUslugiUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
