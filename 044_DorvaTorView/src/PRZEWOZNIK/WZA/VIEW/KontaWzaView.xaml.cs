using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.WZA.VIEWMODEL;

// ReSharper disable once CheckNamespace
namespace DorvaTor.View.PRZEWOZNIK.WZA.VIEW
{
    /// <summary>
    /// Interaction logic for KontaWzaView.xaml
    /// </summary>
    public partial class KontaWzaView : UserControl
    {
        /// <summary>
        /// Sets no DataContext itself, so the bindings in its XAML resolve only against whatever
        /// context the hosting element supplies or inherits.
        /// </summary>
        public KontaWzaView()
        {
            InitializeComponent();
        }
    }
}
