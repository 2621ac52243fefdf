namespace DorvaTor.SELLO.DO_PEKAES
{
    /// <summary>
    /// The view of SelloDoPekaesUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SelloDoPekaesUstawieniaView : System.Windows.Controls.UserControl
    {
        public SelloDoPekaesUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
