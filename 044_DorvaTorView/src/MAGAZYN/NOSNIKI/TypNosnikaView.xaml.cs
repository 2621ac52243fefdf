namespace DorvaTor.View.MAGAZYN.NOSNIKI
{
    /// <summary>
    /// The view of TypNosnikaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class TypNosnikaView : System.Windows.Controls.UserControl
    {
        public TypNosnikaView()
        {
            InitializeComponent();
        }
    }
}
