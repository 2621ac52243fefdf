/*
 * Window that shows a KomunikatZOpisemException through a BladZOpisemViewModel built from it, and
 * opens that model's help link when the hyperlink is clicked.
 */
using System.Diagnostics;
using System.Windows;
using DevExpress.Xpf.Core;

namespace DorvaTor.View.COMMON.BLEDY
{
    /// <summary>
    /// Interaction logic for BladZOpisemView.xaml
    /// </summary>
    public partial class BladZOpisemView : DXWindow
    {
        /// <summary>
        /// Kept after construction so the click handler can read LinkDoPomocy.
        /// </summary>
        private BladZOpisemViewModel _vm;

        public BladZOpisemView(DorvaTor.ModelSTD.WYJATKI.KomunikatZOpisemException komunikat)
        {
            InitializeComponent();
            _vm = new BladZOpisemViewModel(komunikat);
            DataContext = _vm;
        }

        private void Hyperlink_OnClick(object sender, RoutedEventArgs e)
        {
            Process.Start(_vm.LinkDoPomocy);
        }
    }
}
