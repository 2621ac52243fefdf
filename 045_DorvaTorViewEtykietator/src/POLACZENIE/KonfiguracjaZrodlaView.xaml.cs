/*
 * Window that initializes its XAML and uses the given KonfiguracjaZrodlaViewModel as its
 * DataContext.
 */
using System.Windows;

namespace DorvaTor.View.Etykietator.POLACZENIE
{
    public partial class KonfiguracjaZrodlaView : DevExpress.Xpf.Core.DXWindow
    {
        public KonfiguracjaZrodlaView(KonfiguracjaZrodlaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
