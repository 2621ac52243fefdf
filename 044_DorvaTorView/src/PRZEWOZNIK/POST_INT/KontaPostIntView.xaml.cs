using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.POST_INT
{
    /// <summary>
    /// Interaction logic for KontaPostIntView.xaml
    /// </summary>
    public partial class KontaPostIntView : UserControl
    {
        /// <summary>
        /// Carrier account view showing account fields and sender defaults; it has no code-behind
        /// logic beyond initialisation.
        /// </summary>
        public KontaPostIntView()
        {
            InitializeComponent();
        }
    }
}
