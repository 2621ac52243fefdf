namespace DorvaTor.View.SLOWNIKI.VIEW
{
    /// <summary>
    /// The view of SlownikWykluczenKodowPocztowychViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SlownikWykluczenKodowPocztowychView : System.Windows.Controls.UserControl
    {
        public SlownikWykluczenKodowPocztowychView()
        {
            InitializeComponent();
        }
    }
}
