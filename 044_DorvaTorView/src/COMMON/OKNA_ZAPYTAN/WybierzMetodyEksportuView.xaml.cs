/*
 * Code-behind that only loads the XAML content of the export methods selection view.
 */
using System.Windows.Controls;

namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    /// <summary>
    /// Kontroler widoku WybierzMetodyEksportuView.
    /// </summary>
    public partial class WybierzMetodyEksportuView : UserControl
    {
        public WybierzMetodyEksportuView()
        {
            InitializeComponent();
        }
    }
}
