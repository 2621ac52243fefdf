/*
 * Code-behind for a WPF user control whose whole layout and bindings come from its matching XAML.
 * It adds no logic of its own.
 */
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.DO_UPS
{
    /// <summary>
    /// Interaction logic for SubiektGtDoUpsAccessPointUstawieniaView.xaml
    /// </summary>
    public partial class SubiektGtDoUpsAccessPointUstawieniaView : UserControl
    {
        public SubiektGtDoUpsAccessPointUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
