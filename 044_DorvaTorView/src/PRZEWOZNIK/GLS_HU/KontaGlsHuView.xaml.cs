/*
 * Code-behind for the GLS HU accounts view, which only initialises its XAML.
 */
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.GLS_HU
{
    public partial class KontaGlsHuView : UserControl
    {
        public KontaGlsHuView()
        {
            InitializeComponent();
        }
    }
}
