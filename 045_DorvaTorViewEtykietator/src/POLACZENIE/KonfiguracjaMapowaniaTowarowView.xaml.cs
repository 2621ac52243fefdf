using System.Windows.Controls;

namespace DorvaTor.View.Etykietator.POLACZENIE
{
    /// <summary>
    /// Logika interakcji dla klasy KonfiguracjaMapowaniaTowarowView.xaml
    /// </summary>
    public partial class KonfiguracjaMapowaniaTowarowView : UserControl
    {
        public KonfiguracjaMapowaniaTowarowView()
        {
            // InitializeComponent loads the XAML and assigns the eight named labels; they stay
            // null if anything reads them before this call.
            InitializeComponent();
        }
    }
}
