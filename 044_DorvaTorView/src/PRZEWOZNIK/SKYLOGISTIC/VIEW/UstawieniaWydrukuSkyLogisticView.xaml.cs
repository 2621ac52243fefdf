/*
 * Code-behind for a WPF user control whose constructor only loads the layout defined in its XAML.
 */
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS;
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC.VIEW
{
    public partial class UstawieniaWydrukuSkyLogisticView : UserControl
    {
        public UstawieniaWydrukuSkyLogisticView()
        {
            InitializeComponent();
        }
    }
}
