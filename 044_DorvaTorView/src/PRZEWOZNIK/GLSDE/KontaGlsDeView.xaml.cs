using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.GLSDE
{
    /// <summary>
    /// Interaction logic for KontaGlsDeView.xaml
    /// </summary>
    public partial class KontaGlsDeView : UserControl
    {
        /// <summary>
        /// View only. All account logic lives in KontaGlsDeViewModel.
        /// </summary>
        public KontaGlsDeView()
        {
            InitializeComponent();
        }
    }
}
