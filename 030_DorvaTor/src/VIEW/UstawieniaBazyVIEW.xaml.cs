/*
 * Database settings window. After InitializeComponent loads the XAML, the given view model becomes
 * the DataContext that its bindings read.
 */
using DevExpress.Xpf.Core;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.VIEW 
{
    public partial class UstawieniaBazyVIEW : DXWindow
    {
        public UstawieniaBazyVIEW(VIEWMODEL.UstawieniaBazyVIEWModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;
        }
    }
}
