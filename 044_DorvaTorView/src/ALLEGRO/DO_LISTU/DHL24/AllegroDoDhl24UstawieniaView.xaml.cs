namespace DorvaTor.View.ALLEGRO.DO_LISTU.DHL24
{
    /// <summary>
    /// The view of AllegroDoDhl24UstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class AllegroDoDhl24UstawieniaView : System.Windows.Controls.UserControl
    {
        public AllegroDoDhl24UstawieniaView()
        {
            InitializeComponent();
        }
    }
}
