namespace DorvaTor.View.MAGAZYN.NOSNIKI
{
    /// <summary>
    /// The view of EdycjaNosnikaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class EdycjaNosnikaView : System.Windows.Controls.UserControl
    {
        public EdycjaNosnikaView()
        {
            InitializeComponent();
        }
    }
}
