/*
 * Code-behind for KontaSchenkerView: the constructor only loads the XAML layout, and there is no
 * other logic.
 */
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.SCHENKER.VIEW
{
    /// <summary>
    /// Interaction logic for KontaSchenkerView.xaml
    /// </summary>
    public partial class KontaSchenkerView : UserControl
    {
        public KontaSchenkerView()
        {
            InitializeComponent();
        }
    }
}
