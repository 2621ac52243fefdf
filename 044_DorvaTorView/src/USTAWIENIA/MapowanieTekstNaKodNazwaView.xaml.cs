namespace DorvaTor.View.USTAWIENIA
{
    /// <summary>
    /// The view of MapowanieTekstNaKodNazwaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class MapowanieTekstNaKodNazwaView : System.Windows.Controls.UserControl
    {
        public MapowanieTekstNaKodNazwaView()
        {
            InitializeComponent();
        }
    }
}
