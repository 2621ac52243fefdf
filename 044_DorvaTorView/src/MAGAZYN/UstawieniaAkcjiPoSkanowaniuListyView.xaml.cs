namespace DorvaTor.View.MAGAZYN
{
    /// <summary>
    /// The view of UstawieniaAkcjiPoSkanowaniuListyViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class UstawieniaAkcjiPoSkanowaniuListyView : System.Windows.Controls.UserControl
    {
        public UstawieniaAkcjiPoSkanowaniuListyView()
        {
            InitializeComponent();
        }
    }
}
