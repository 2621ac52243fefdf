namespace DorvaTor.View.USTAWIENIA
{
    /// <summary>
    /// The view of DefiniowanieGrupWarunkowViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class DefiniowanieGrupWarunkowView : System.Windows.Controls.UserControl
    {
        public DefiniowanieGrupWarunkowView()
        {
            InitializeComponent();
        }
    }
}
