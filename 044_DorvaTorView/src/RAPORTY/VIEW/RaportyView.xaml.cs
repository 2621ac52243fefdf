/*
 * Hosts the report list screen as a WPF UserControl whose DataContext is the RaportyViewModel
 * handed in by the caller.
 */
using DorvaTor.View.RAPORTY.VIEW;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.RAPORTY.VIEW
{
    /// <summary>
    /// Interaction logic for RaportyView.xaml
    /// </summary>
    public partial class RaportyView : UserControl
    {
        public RaportyView(RaportyViewModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;
        }
    }
}
