namespace DorvaTor.View.PRZEWOZNIK.OLZA
{
    /// <summary>
    /// The view of UstawieniaWydrukuOlzaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class UstawieniaWydrukuOlzaView : System.Windows.Controls.UserControl
    {
        public UstawieniaWydrukuOlzaView()
        {
            InitializeComponent();
        }
    }
}
