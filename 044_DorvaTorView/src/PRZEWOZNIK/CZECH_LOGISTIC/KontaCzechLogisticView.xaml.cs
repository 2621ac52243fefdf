/*
 * Code-behind for the Czech Logistic accounts view; it only loads its XAML markup.
 */
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC
{
    public partial class KontaCzechLogisticView : UserControl
    {
        public KontaCzechLogisticView()
        {
            InitializeComponent();
        }
    }
}
