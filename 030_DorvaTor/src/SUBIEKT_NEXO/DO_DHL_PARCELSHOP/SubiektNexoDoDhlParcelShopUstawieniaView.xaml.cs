namespace DorvaTor.SUBIEKT_NEXO.DO_DHL_PARCELSHOP
{
    /// <summary>
    /// The view of SubiektNexoDoDhlParcelShopUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SubiektNexoDoDhlParcelShopUstawieniaView : System.Windows.Controls.UserControl
    {
        public SubiektNexoDoDhlParcelShopUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
