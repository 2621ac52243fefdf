namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    /// <summary>
    /// The view of ZapisywaneInformacjeUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class ZapisywaneInformacjeUstawieniaView : System.Windows.Controls.UserControl
    {
        public ZapisywaneInformacjeUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
