namespace DorvaTor.View.ALLEGRO.DO_LISTU.DPD
{
    /// <summary>
    /// The view of AllegroDoDpdUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class AllegroDoDpdUstawieniaView : System.Windows.Controls.UserControl
    {
        public AllegroDoDpdUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
