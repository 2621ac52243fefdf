namespace DorvaTor.View.ALLEGRO.DO_LISTU.INPOST
{
    /// <summary>
    /// The view of AllegroDoPaczkomatyUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class AllegroDoPaczkomatyUstawieniaView : System.Windows.Controls.UserControl
    {
        public AllegroDoPaczkomatyUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
