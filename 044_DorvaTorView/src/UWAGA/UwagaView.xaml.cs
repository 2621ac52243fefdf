/*
 * Hosts the note dialog window: it loads its XAML layout and makes the passed view model the
 * window's DataContext for binding.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;

namespace DorvaTor.View.UWAGA
{
    /// <summary>
    /// Interaction logic for UwagaView.xaml
    /// </summary>
    public partial class UwagaView : DXWindow
    {
        public UwagaView(UwagaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
