namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    /// <summary>
    /// The view of ZapisywaneInformacjeUstawienia2ViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class ZapisywaneInformacjeUstawienia2View : System.Windows.Controls.UserControl
    {
        public ZapisywaneInformacjeUstawienia2View()
        {
            InitializeComponent();
        }
    }
}
