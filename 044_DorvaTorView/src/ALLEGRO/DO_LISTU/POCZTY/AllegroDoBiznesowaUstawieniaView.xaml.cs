namespace DorvaTor.View.ALLEGRO.DO_LISTU.POCZTY
{
    /// <summary>
    /// The view of AllegroDoBiznesowaUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class AllegroDoBiznesowaUstawieniaView : System.Windows.Controls.UserControl
    {
        public AllegroDoBiznesowaUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
