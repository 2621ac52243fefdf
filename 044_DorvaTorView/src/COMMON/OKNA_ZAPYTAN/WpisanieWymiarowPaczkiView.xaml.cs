namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    /// <summary>
    /// The view of WpisanieWymiarowPaczkiViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WpisanieWymiarowPaczkiView : System.Windows.Controls.UserControl
    {
        public WpisanieWymiarowPaczkiView()
        {
            InitializeComponent();
        }
    }
}
