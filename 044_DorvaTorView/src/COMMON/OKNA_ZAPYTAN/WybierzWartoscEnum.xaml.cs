/*
 * Code-behind of the enum value picker; after loading its XAML it gives keyboard focus to the
 * LbListaDoWyboru list.
 */
using System.Windows.Controls;

namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    /// <summary>
    /// Interaction logic for WybierzWartoscEnumView.xaml
    /// </summary>
    public partial class WybierzWartoscEnumView : UserControl
    {
        public WybierzWartoscEnumView()
        {
            InitializeComponent();
            LbListaDoWyboru.Focus();
        }
    }
}
