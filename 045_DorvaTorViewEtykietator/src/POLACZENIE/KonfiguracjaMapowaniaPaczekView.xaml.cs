using System.Windows.Controls;

namespace DorvaTor.View.Etykietator.POLACZENIE
{
    /// <summary>
    /// Logika interakcji dla klasy KonfiguracjaMapowaniaPaczekView.xaml
    /// </summary>
    public partial class KonfiguracjaMapowaniaPaczekView : UserControl
    {
        public KonfiguracjaMapowaniaPaczekView()
        {
            // InitializeComponent loads the XAML and assigns the six named labels; they stay null
            // if anything reads them before this call.
            InitializeComponent();
        }
    }
}
