namespace DorvaTor.View.PRZEWOZNIK.DHL24.VIEWMODEL
{
    /// <summary>
    /// The view of UstawieniaZwrotuDhlViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class UstawieniaZwrotuDhlView : System.Windows.Controls.UserControl
    {
        public UstawieniaZwrotuDhlView()
        {
            InitializeComponent();
        }
    }
}
