/*
 * Code-behind for a DevExpress window that takes a ready Firebird connection-settings view model
 * and makes it the window's DataContext, so the XAML bindings resolve against it.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.COMMON;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.POLACZENIA
{
    /// <summary>
    /// Interaction logic for KonfiguracjaPolaczeniaFirebirdView.xaml
    /// </summary>
    public partial class KonfiguracjaPolaczeniaFirebirdView : DXWindow
    {
        public KonfiguracjaPolaczeniaFirebirdView(KonfiguracjaPolaczeniaFirebirdViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
