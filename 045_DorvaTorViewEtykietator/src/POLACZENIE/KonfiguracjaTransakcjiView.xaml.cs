/*
 * Window that initializes its XAML and binds it to the supplied KonfiguracjaTransakcjiViewModel
 * through DataContext.
 */
using System.Windows;

namespace DorvaTor.View.Etykietator.POLACZENIE
{
    public partial class KonfiguracjaTransakcjiView : DevExpress.Xpf.Core.DXWindow
    {
        public KonfiguracjaTransakcjiView(KonfiguracjaTransakcjiViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
