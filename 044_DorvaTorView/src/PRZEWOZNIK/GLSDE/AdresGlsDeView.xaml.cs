/*
 * Code-behind for an address control that only loads its XAML layout.
 */
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.GLSDE
{
    public partial class AdresGlsDeView : UserControl
    {
        public AdresGlsDeView()
        {
            InitializeComponent();
        }
    }
}
