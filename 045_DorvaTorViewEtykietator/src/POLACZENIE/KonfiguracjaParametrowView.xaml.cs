/*
 * Window whose constructor builds its XAML content and binds the given settings view model as its
 * data context.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.Etykietator.POLACZENIE
{
    public partial class KonfiguracjaParametrowView : DXWindow
    {
        public KonfiguracjaParametrowView(KonfiguracjaParametrowViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
