namespace DorvaTor.View.POLACZENIA
{
    /// <summary>
    /// The view of KonfiguracjaPolaczeniaOracleViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class KonfiguracjaPolaczeniaOracleView : System.Windows.Controls.UserControl
    {
        public KonfiguracjaPolaczeniaOracleView()
        {
            InitializeComponent();
        }
    }
}
