namespace DorvaTor.WFMAG.VIEW
{
    /// <summary>
    /// The view of UstawieniaMapowaniaTekstuNaPrzewoznikaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class UstawieniaMapowaniaTekstuNaPrzewoznikaView : System.Windows.Controls.UserControl
    {
        public UstawieniaMapowaniaTekstuNaPrzewoznikaView()
        {
            InitializeComponent();
        }
    }
}
