 using DevExpress.Xpf.Core;

namespace DorvaTor.View.KONTRAHENCI
{
    /// <summary>
    /// Okno do edycji adresu.
    /// </summary>
    public partial class AdresView : DXWindow
    {
        /// <summary>
        /// Konstruktor okna.
        /// </summary>
        /// <param name="vm">Viewmodel okna.</param>
        public AdresView(AdresViewModel vm)
        {
            InitializeComponent();
            // Zapisz and Anuluj find and close this window by comparing its DataContext with the
            // view model.
            DataContext = vm;
        }
    }
}
