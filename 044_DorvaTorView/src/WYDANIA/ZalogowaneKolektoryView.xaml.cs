namespace DorvaTor.View.WYDANIA
{
    /// <summary>
    /// The view of ZalogowaneKolektoryViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class ZalogowaneKolektoryView : System.Windows.Controls.UserControl
    {
        public ZalogowaneKolektoryView()
        {
            InitializeComponent();
        }
    }
}
