using System.Windows.Controls;

namespace DorvaTor.View.KONFIGURACJA
{
    /// <summary>
    /// Logika interakcji dla klasy ZarzadzanieListaWartosciView.xaml
    /// </summary>
    public partial class ZarzadzanieListaWartosciView : UserControl
    {
        /// <summary>
        /// The view has no code-behind logic; everything it shows comes from its template and
        /// binding.
        /// </summary>
        public ZarzadzanieListaWartosciView()
        {
            InitializeComponent();
        }
    }
}
