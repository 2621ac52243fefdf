namespace DorvaTor.View.ALLEGRO.DO_LISTU.DHL_PS
{
    /// <summary>
    /// The view of AllegroDoDhlPSUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class AllegroDoDhlPSUstawieniaView : System.Windows.Controls.UserControl
    {
        public AllegroDoDhlPSUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
