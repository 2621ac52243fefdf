/*
 * Code-behind for the Pharmalink accounts control; it only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.PHARMALINK
{
    /// <summary>
    /// Interaction logic for KontaPharmalinkView.xaml
    /// </summary>
    public partial class KontaPharmalinkView : UserControl
    {
        public KontaPharmalinkView()
        {
            InitializeComponent();
        }
    }
}
