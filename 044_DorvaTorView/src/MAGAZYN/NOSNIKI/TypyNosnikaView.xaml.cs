namespace DorvaTor.View.MAGAZYN.NOSNIKI
{
    /// <summary>
    /// The view of TypyNosnikaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class TypyNosnikaView : System.Windows.Controls.UserControl
    {
        public TypyNosnikaView()
        {
            InitializeComponent();
        }
    }
}
