using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.Etykietator.USTAWIENIA
{
    /// <summary>
    /// Logika interakcji dla klasy KluczeEtykietatoraView.xaml
    /// </summary>
    public partial class KluczeEtykietatoraView : UserControl
    {
        /// <summary>
        /// InitializeComponent must run first, or the named key fields stay null.
        /// </summary>
        public KluczeEtykietatoraView()
        {
            InitializeComponent();
        }
    }
}
