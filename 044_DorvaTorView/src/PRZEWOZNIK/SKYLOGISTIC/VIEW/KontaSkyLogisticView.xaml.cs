/*
 * Code-behind for the Sky Logistic accounts view, which only loads its XAML.
 */
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC.VIEW
{
    /// <summary>
    /// Interaction logic for KontaSkyLogisticView.xaml
    /// </summary>
    public partial class KontaSkyLogisticView : UserControl
    {
        public KontaSkyLogisticView()
        {
            InitializeComponent();
        }
    }
}
