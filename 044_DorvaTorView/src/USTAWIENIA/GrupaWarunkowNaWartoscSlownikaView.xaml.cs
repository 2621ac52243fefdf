namespace DorvaTor.View.USTAWIENIA
{
    /// <summary>
    /// The view of GrupaWarunkowNaWartoscSlownikaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class GrupaWarunkowNaWartoscSlownikaView : System.Windows.Controls.UserControl
    {
        public GrupaWarunkowNaWartoscSlownikaView()
        {
            InitializeComponent();
        }
    }
}
