namespace DorvaTor.View.PRZEWOZNIK.JAS.VIEWMODEL
{
    /// <summary>
    /// The view of KontaJasViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class KontaJasView : System.Windows.Controls.UserControl
    {
        public KontaJasView()
        {
            InitializeComponent();
        }
    }
}
