namespace DorvaTor.View.PRZEWOZNIK.OLZA
{
    /// <summary>
    /// The view of SposobyDostawyOlzaLogisticViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class SposobyDostawyOlzaLogisticView : System.Windows.Controls.UserControl
    {
        public SposobyDostawyOlzaLogisticView()
        {
            InitializeComponent();
        }
    }
}
